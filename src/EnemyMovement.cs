/*
 * Default enemy mover: it translates by (h, v) times speed per second and mirrors the sprite's x
 * scale when the horizontal direction flips.
 */
using UnityEngine;

public class EnemyMovement : Movement {

    protected virtual void Awake() {
        faceRight = false;
    }

    public override void Move(float h, float v) {

        if (h > 0.0f && !faceRight || h < 0f && faceRight) {
            faceRight = !faceRight;
            Vector3 temp = transform.localScale;

            temp.x *= -1;
            transform.localScale = temp;

        }

        transform.Translate(new Vector2(h, v) * speed * Time.deltaTime);

    }
}
