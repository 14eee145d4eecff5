/*
 * Moves the player at base speed plus the shared highness and flips the sprite on horizontal
 * turns. It sets the IsWalking animator flag whenever any input is non-zero.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour {

    private float speed;
    private Animator anim;
    private bool faceRight;

    void Awake() {

        speed = 5f;
        anim = GetComponent<Animator>();

        faceRight = false;
    }

    public void Move(float h, float v) {

        Animate(h, v);

        // Highness adds directly to speed, so at 0.3 the player moves 5.3 units per second.
        transform.Translate(new Vector2(h, v) * (speed + HighNoon.highness)* Time.deltaTime);

    }

    private void Animate(float h, float v) {


        bool walking = false;

        if (h != 0 || v != 0)
            walking = true;

        if (h > 0.0f && !faceRight || h < 0f && faceRight) {
            faceRight = !faceRight;
            Vector3 temp = transform.localScale;

            temp.x *= -1;
            transform.localScale = temp;

        }

        anim.SetBool("IsWalking", walking);
    }

    public bool IsFacingRight() {
        return faceRight;
    }

    public float GetSpeed() {
        return speed;
    }

    public void SetSpeed(float speed) {

        this.speed = speed;
    }
}
