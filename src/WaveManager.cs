/*
 * Runs waves on a 20-second timer and starts spawners by wave: land spawners from wave 1, sky
 * spawners from wave 4, and every spawner from wave 10.
 */
using UnityEngine;

public class WaveManager : MonoBehaviour {

    public GameObject[] spawnPoints;
    private Spawner[] spawners;
    private float timer;
    private int wave;

    // Use this for initialization
    void Awake () {
        // Expects at least five spawn points, each with a Spawner component.
        spawners = new Spawner[5];
        wave = 0;
        timer = 20.0f;

        for (int i = 0; i < spawners.Length; i++) {

            spawners[i] = spawnPoints[i].GetComponent<Spawner>();
        }
	}

    // Update is called once per frame
    void Update() {

        // This matches on the first frame and on each frame after the reset to 20, so a new wave
        // starts every 20 seconds.
        if(timer == 20f) {
            wave++;
            Initiate();
        }

        timer -= Time.deltaTime;

        if (timer <= 0) timer = 20f;

	}

    public void Initiate() {

        for(int i = 0; i < spawners.Length; i++) {

            if(wave > 0) {

                if (spawners[i].CompareTag("LandSpawner"))
                    spawners[i].Initiate();
            }

            if(wave > 3) {
                if (spawners[i].CompareTag("SkySpawner"))
                    spawners[i].Initiate();
            }

            // From wave 10 on, land and sky spawners are started twice per wave, which raises
            // their level by two.
            if (wave > 9) {
                    spawners[i].Initiate();
            }
        }
    }



    public void SetLevel(int level) {

        for (int i = 0; i < spawners.Length; i++) {

            spawners[i].SetLevel(level);
        }

    }

    public int GetWaveCount() {

        return wave;
    }

}
