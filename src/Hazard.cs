/*
 * Kills the player when it touches this object's trigger.
 */
using UnityEngine;

public class Hazard : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D other) {
        if(other.gameObject.CompareTag("Player")) {
            other.gameObject.GetComponent<PlayerCharacter>().Death();
        }
    }
}
