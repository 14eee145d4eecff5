/*
 * Horse enemy with the base chase behaviour, worth 250 points per kill.
 */
using UnityEngine;

public class HorseCharacter : EnemyCharacter {

    protected override void Awake() {

        base.Awake();
        points = 250;
    }
}
