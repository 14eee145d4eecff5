using UnityEngine;
using UnityEngine.UI;

public class HighScoreManager : MonoBehaviour {

    private Text text;

    private void Awake() {

        text = GetComponent<Text>();

    }

    // Update is called once per frame
    void Update () {

        // Polled every frame, so it follows the static high score without events.
        text.text = "Hi: " + GameManager.highscore;
    }
}
