/*
 * Spawner that summons a random one of its first level prefabs.
 */
using UnityEngine;

public class SkySpawner : Spawner {

    protected override void Summon() {

        int rand = Random.Range(0, level);
        Instantiate(spawns[rand], transform.position, Quaternion.identity);
    }
}
