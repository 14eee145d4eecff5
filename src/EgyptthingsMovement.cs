/*
 * Egyptthings mover using base translation and flipping at 0.5 units per second.
 */
using UnityEngine;

public class EgyptthingsMovement : EnemyMovement {

    protected override void Awake() {
        base.Awake();
        speed = 0.5f;
    }
}
