/*
 * Fades the sprite in as highness rises by copying it into the alpha each frame. For example, 0.3
 * gives 30% opacity.
 */
using UnityEngine;

public class HighNooner : MonoBehaviour {

    private Color color;

    private void Awake() {
        color = GetComponent<SpriteRenderer>().color;
        color.a = 0f;
    }

    void Update() {

        color.a = HighNoon.highness;

        GetComponent<SpriteRenderer>().color = color;

        Debug.Log(color.a);
    }
}
