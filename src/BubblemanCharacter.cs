/*
 * Bubbleman enemy with the base chase behaviour, worth 100 points per kill.
 */
using UnityEngine;

public class BubblemanCharacter : EnemyCharacter {

    protected override void Awake() {
        
        base.Awake();
        points = 100;

    }
}
