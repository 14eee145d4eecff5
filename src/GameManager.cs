/*
 * Keeps one persistent game controller across scenes and holds the best score. Pressing K while
 * not playing loads the Vaporwaves scene and starts the waves.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour {

    public static GameManager instance = null;

    private WaveManager waver;
    private bool playing;

    public static int highscore;

    void Awake() {

        // A second copy destroys itself, so only the first survives scene loads.
        if (instance == null) instance = this;
        else if (instance != this) { Destroy(gameObject); return; }

        DontDestroyOnLoad(gameObject);
        highscore = 0;
        playing = false;

    }

    void Update() {

        if (!playing) {

            if (Input.GetKeyDown(KeyCode.K)) {

                playing = true;
                SceneManager.LoadScene("Vaporwaves");

                waver = GameObject.FindGameObjectWithTag("GameController").GetComponent<WaveManager>();
                waver.Initiate();
            }
        }
    }

    /// <summary>
    /// Player death sets this to false, which lets K start a new run.
    /// </summary>
    public void SetPlayStatus(bool status) {

        playing = status;
    }

    public void SetHighScore(int score) {

        if(highscore < score) {

            highscore = score;
        }
    }
}
