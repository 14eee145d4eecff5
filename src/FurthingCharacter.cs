/*
 * Furthing enemy with the base chase behaviour, worth 125 points per kill.
 */
using UnityEngine;

public class FurthingCharacter : EnemyCharacter {

    protected override void Awake() {
        base.Awake();
        points = 125;
    }
}
