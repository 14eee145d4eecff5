/*
 * Each frame it rolls a random action: queue a new waypoint, try to shoot at the player, or step
 * toward the oldest queued waypoint. It hands the current player transform to its offense before
 * any shot. The enemy is worth 150 points.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DootCharacter : EnemyCharacter {

    private DootOffense offense;
    private DootMovement dootMovement;
    private Queue<Vector2> locations;

    protected override void Awake() {

        base.Awake();

        locations = new Queue<Vector2>();
        offense = GetComponentInChildren<DootOffense>();
        dootMovement = GetComponent<DootMovement>();
        points = 150;
    }
	
	// Update is called once per frame
	void Update () {

        if (target != null) Command();
    }

    protected override void Command() {

        float h = 0;
        float v = 0;

        bool backAttack = false;

        // The roll gives 0 to 9. Rolls 1–3 queue a waypoint, 4–6 try a shot, and 0 and 7–9 move.
        // Frames with no move roll leave h and v at zero.
        int rand = Random.Range(0, 10);

        Debug.Log(rand);

        switch (rand) {

            case 1:
            case 2:
            case 3:
                // This is the integer overload, so x is a whole number from -6 to 5.
                float x = Random.Range(-6, 6);
                float y = Random.Range(2.35f, -2.35f);
                locations.Enqueue(new Vector2(x, y));
                break;

            case 4:
            case 5:
            case 6:
                backAttack = true;
                break;
            default:

                // Steps one unit per axis toward the head waypoint. An empty queue leaves the
                // enemy still.
                if (locations.Count > 0)
                {
                    if (locations.Peek().x > transform.position.x) h = 1;
                    else h = -1;

                    if (locations.Peek().y > transform.position.y) v = 1;
                    else v = -1;

                    // Within 0.1 on both axes counts as reached, as steps pass over the exact point.
                    if (Mathf.Abs(locations.Peek().x - transform.position.x) < 0.1f)
                        if (Mathf.Abs(locations.Peek().y - transform.position.y) < 0.1f)
                            locations.Dequeue();

                }
                
                break;

        }

        offense.UpdatePlayerPos(target);

        // The cooldown only ticks down on frames that do not fire.
        if (backAttack && offense.GetCooldown() <= 0f)
        {

            if (target != null) offense.Fire(dootMovement.IsFacingRight(), "Enemy");
            else offense.Cooldown();
        }
        else offense.Cooldown();

        dootMovement.Move(h, v);
    }
}
