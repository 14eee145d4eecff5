/*
 * Furthing mover using base translation and flipping at 2 units per second.
 */
using UnityEngine;

public class FurthingMovement : EnemyMovement {

    protected override void Awake() {
        base.Awake();
        speed = 2f;
    }
}
