/*
 * Handles the player's dash. Dash starts it once per animation cycle and sets a step count. On
 * each fixed step while the count lasts, the collider is off and the body moves at 15 units per
 * second. When the count runs out, the animation flag clears, the collider comes back on and the
 * body stops.
 */
using UnityEngine;

public class PlayerSkill : MonoBehaviour {

    public enum DashState
    {
        Ready,
        Dashing,
        Cooldown
    }

    private Rigidbody2D rb;
    private CapsuleCollider2D collide;
    private Animator anim;
    private float duration;

    private PlayerMovement movement;

    void Awake() {

        rb = GetComponent<Rigidbody2D>();
        collide = GetComponent<CapsuleCollider2D>();
        anim = GetComponent<Animator>();

        movement = gameObject.GetComponent<PlayerMovement>();

    }

    void FixedUpdate() {

        if(duration > 0f) {

            collide.enabled = false;

            Vector2 v2 = new Vector2(1, 0);

            if (movement.IsFacingRight()) {
                v2.x = 15;

            }
            else
                v2.x = -15;

            // Apply y velocity
            if (Input.GetKey(KeyCode.W))
                v2 = new Vector2(0, 15);
            else if (Input.GetKey(KeyCode.S))
                v2 = new Vector2(0, -15);

            // Apply velocity
            rb.velocity = v2;
            duration--;

        }

        else {

            anim.SetBool("Dashed", false); // End animation
            collide.enabled = true;     //Turn player collider back on
            rb.velocity = Vector2.zero; // Stop player
        }

    }

    // Activate player skill
    public void Dash() {

        if (!anim.GetBool("Dashed")) {

            anim.SetBool("Dashed", true);
            // The count is in fixed steps. A 0.4 s clip gives 20 steps, about 0.4 s at 50 steps
            // per second.
            duration = anim.GetCurrentAnimatorStateInfo(0).length * 50;

        }
    }
}
