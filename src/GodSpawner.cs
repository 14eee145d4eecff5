/*
 * Spawner that summons a random one of its first level prefabs every five seconds.
 */
using UnityEngine;

public class GodSpawner : Spawner {

    protected override void Awake() {

        base.Awake();
        intervals = 5.0f;
        curIntervals = intervals;
    }

    protected override void Summon() {

        int rand = Random.Range(0, level);
        Instantiate(spawns[rand], transform.position, Quaternion.identity);
    }
}
