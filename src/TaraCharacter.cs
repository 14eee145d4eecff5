/*
 * Tara enemy with the base chase behaviour, worth 1000 points per kill.
 */
using UnityEngine;

public class TaraCharacter : EnemyCharacter {
    protected override void Awake() {

        base.Awake();
        points = 1000;
    }
}
