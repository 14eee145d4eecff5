/*
 * Spawns the summon prefab at this position once every second, resetting the timer after each
 * spawn.
 */
using UnityEngine;

public class Summoning : MonoBehaviour {

    public GameObject summon;

    private float cooldown;

    private void Awake() {

        cooldown = 1f;
    }

    // Update is called once per frame
    void Update () {

        cooldown -= Time.deltaTime;

        if(cooldown <= 0) {

            Instantiate(summon, transform.position, Quaternion.identity);

            cooldown = 1f;
        }
    }
}
