/*
 * Moves the object horizontally at 7 units per second and reverses once it passes x = 6 or -6.
 */
using UnityEngine;

public class HMover : MonoBehaviour {

    private Vector2 dir = new Vector2(1, 0);

	// Update is called once per frame
	void Update () {

        if (transform.position.x > 6)
            dir.x = -1;

        else if (transform.position.x < -6)
            dir.x = 1;

        transform.Translate(dir * 7 * Time.deltaTime);
	}
}
