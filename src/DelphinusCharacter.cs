/*
 * Delphinus enemy with the base chase behaviour, worth 200 points per kill.
 */
using UnityEngine;

public class DelphinusCharacter : EnemyCharacter {
    protected override void Awake() {

        base.Awake();
        points = 200;
    }
}
