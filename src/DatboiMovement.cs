/*
 * Datboi mover at 6 units per second that starts facing right and skips the base setup.
 */
using UnityEngine;

public class DatboiMovement : EnemyMovement {

    protected override void Awake() {
        speed = 6f;
        faceRight = true;
    }
}
