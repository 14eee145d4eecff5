/*
 * Datboi enemy with the base chase behaviour, worth 50 points per kill.
 */
using UnityEngine;

public class DatboiCharacter : EnemyCharacter {

    protected override void Awake() {
        
        base.Awake();
        points = 50;
    }
}
