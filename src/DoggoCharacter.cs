/*
 * Drives a doggo enemy toward the player along x only, worth 200 points. It sets its own target
 * and mover instead of calling the base Awake.
 */
using UnityEngine;

public class DoggoCharacter : EnemyCharacter {

    protected DoggoMovement doggoMovement;
    protected float pathFrequency;
    protected float pathMagnitude;

    protected override void Awake() {

        doggoMovement = GetComponent<DoggoMovement>();
        target = GameObject.FindGameObjectWithTag("Player").transform;
        pathFrequency = 10.0f;
        pathMagnitude = 2.0f;
        points = 200;
    }


    // Update is called once per frame
    void Update () {
        if (target != null) Command();		
    }

    protected override void Command() {

        // h starts at 1, so with the player straight above or below, the doggo keeps heading
        // right.
        float h = 1.0f;
        float v = 1.0f;
        float x = target.position.x - transform.position.x;

        if (x > 0.0f) {

            h = 1.0f;
        }

        if (x < 0.0f) {

            h = -1.0f;
        }

        doggoMovement.Move(h, v);
    }
}
