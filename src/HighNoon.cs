/*
 * Shared highness level: kills raise it and player death resets it to zero.
 */
using UnityEngine;

public class HighNoon : MonoBehaviour {

    public static float highness;
}
