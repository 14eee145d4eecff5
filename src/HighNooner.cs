using UnityEngine;

public class HighNooner : MonoBehaviour {

    private Color tmp;

    private void Awake() {
        tmp = GetComponent<SpriteRenderer>().color;
        tmp.a = 0f;
    }

    void Update() {

        // Overlay alpha tracks highness, reaching about half opacity at the cap.
        tmp.a = HighNoon.highness;

        GetComponent<SpriteRenderer>().color = tmp;

        Debug.Log(tmp.a);
    }
}
