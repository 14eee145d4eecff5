/*
 * Translates a doot enemy at 2 units per second and flips its scale on horizontal turns. It
 * exposes its facing for the shot call.
 */
using UnityEngine;

public class DootMovement : EnemyMovement {

    protected override void Awake() {

        base.Awake();
        speed = 2f;
        faceRight = true;
    }

    public void Move(float h, float v) {

        if (h > 0.0f && !faceRight || h < 0f && faceRight) {
            faceRight = !faceRight;
            Vector3 temp = transform.localScale;

            temp.x *= -1;
            transform.localScale = temp;

        }

        transform.Translate(new Vector2(h, v) * speed * Time.deltaTime);

    }

    public bool IsFacingRight() {

        return faceRight;
    }
}
