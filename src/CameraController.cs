/*
 * Keeps the camera at a fixed offset from the player, taken from the positions both have when the
 * camera wakes.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {

    private Transform player;
    private Vector3 offset;

    private void Awake() {

        player = GameObject.FindGameObjectWithTag("Player").transform;

        offset = transform.position - player.position;
    }


    // Update is called once per frame
    void Update () {

        // Stops following once the player object is destroyed.
        if(player != null) transform.position = player.position + offset;		
	}


}
