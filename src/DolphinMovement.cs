/*
 * Moves a dolphin enemy by pushing its Rigidbody2D toward the requested direction, and mirrors the
 * sprite when the horizontal direction changes.
 */
using UnityEngine;

public class DolphinMovement : EnemyMovement {

    private Rigidbody2D rb;

    protected override void Awake() {

        base.Awake();
        speed = 3f;
        faceRight = true;
        rb = GetComponent<Rigidbody2D>();
    }

    public override void Move(float h, float v) {

        if (h > 0.0f && !faceRight || h < 0f && faceRight) {
            faceRight = !faceRight;
            Vector3 temp = transform.localScale;

            temp.x *= -1;
            transform.localScale = temp;

        }

        // Force is scaled by frame time, so the push per second stays steady across frame rates.
        rb.AddForce(new Vector2(h, v) * speed * Time.deltaTime);
    }

}
