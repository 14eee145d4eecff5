/*
 * Removes an effect object once the length of its current animation state has passed.
 */
using UnityEngine;

public class Detonate : MonoBehaviour {

    private float lifetime;
    private Animator anim;
	
	void Start () {

        anim = GetComponent<Animator>();
        lifetime = anim.GetCurrentAnimatorStateInfo(0).length;
        Destroy(gameObject, lifetime);

    }
}
