/*
 * Shows the current wave number, read each frame from the WaveManager on the GameController-tagged
 * object.
 */
using UnityEngine;
using UnityEngine.UI;

public class WaveCounter : MonoBehaviour {

    private Text text;
    private WaveManager wm;

    private void Awake() {

        text = GetComponent<Text>();
        wm = GameObject.FindGameObjectWithTag("GameController").GetComponent<WaveManager>();
    }

    private void Update() {

        text.text = "Wave " + wm.GetWaveCount();
    }
}
