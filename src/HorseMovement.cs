/*
 * Horse mover using base translation and flipping at 7 units per second.
 */
using UnityEngine;

public class HorseMovement : EnemyMovement {

    protected override void Awake() {

        base.Awake();
        speed = 7f;

    }

}
