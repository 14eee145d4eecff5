/*
 * Moves an enemy along a horizontal baseline at its speed while it bobs on a vertical sine wave.
 * Its heading and sprite flip when the sign of the requested h changes.
 */
using UnityEngine;

public class DoggoMovement : EnemyMovement {

    protected Vector2 axis;
    protected Vector2 pos;
    private Vector2 direction;

    private float frequency = 10.0f;
    private float magnitude = 2.0f;

    protected override void Awake() {

        // pos is the baseline point that advances each frame, and the sine offset is added on top
        // of it.
        pos = new Vector2(transform.position.x, transform.position.y);
        axis = new Vector2(0.0f, 1.0f);
        direction = new Vector2(1.0f, 0.0f);
        faceRight = true;
        speed = 5f;
    }

    public void Move(float h, float v) {

        if (h > 0.0f && !faceRight || h < 0f && faceRight) {
            faceRight = !faceRight;
            Vector3 temp = transform.localScale;

            if (faceRight) {

                direction.x = 1.0f;
                temp.x = 1;
            }
            else
            {

                direction.x = -1.0f;
                temp.x = -1;
            }

            transform.localScale = temp;

        }

        SineMovement(frequency, magnitude);

    }

    private void SineMovement(float frequency, float magnitude) {



        pos += direction * Time.deltaTime * speed;
        // Position is set outright, so any other motion is overwritten. With frequency 10 and
        // magnitude 2, it swings ±2 units about once every 0.63 seconds.
        transform.position = pos + axis * Mathf.Sin(Time.time * frequency) * magnitude;

    }


}
