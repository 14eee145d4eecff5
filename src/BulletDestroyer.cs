/*
 * Destroys each object whose collider leaves this object's trigger.
 */
using UnityEngine;

public class BulletDestroyer : MonoBehaviour {

    void OnTriggerExit2D(Collider2D other) {

        Destroy(other.gameObject);
    }
}
