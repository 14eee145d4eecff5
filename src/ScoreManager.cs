using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour {

    public static int curScore;
    private Text text;

    void Awake() {

        // The static score resets each time this component wakes with its scene.
        curScore = 0;
        text = GetComponent<Text>();
    }	

	// Update is called once per frame
	void Update () {

        text.text = "Score: " + curScore;
	}
}
