/*
 * Each frame it turns keyboard input into player actions: WASD moves, K fires, L dashes, and the
 * body is then pushed back inside the play area. On Death it ends the run: it records the high
 * score, clears play status and highness, and triggers the HUD death animation.
 */
using UnityEngine;

public class PlayerCharacter : MonoBehaviour
{

    public GameObject explosion;

    private PlayerMovement movement;
    private Rigidbody2D rb;
    private Offense offense;
    private PlayerSkill skill;


    // Use this for initialization
    void Awake () {

        movement = GetComponent<PlayerMovement>();
        rb = GetComponent<Rigidbody2D>();
        offense = GetComponentInChildren<Offense>();
        skill = GetComponent<PlayerSkill>();
    }
	
	// Update is called once per frame
	void Update () {

        Command();
        CheckBounds();
	}

    void Command() {

        float h = 0f;
        float v = 0f;

        // Later checks win, so S overrides W and D overrides A when both are held.
        if (Input.GetKey(KeyCode.W))
            v = 1f;
        if (Input.GetKey(KeyCode.A))
            h = -1f;
        if (Input.GetKey(KeyCode.S))
            v = -1f;
        if (Input.GetKey(KeyCode.D))
            h = 1f;

        // The cooldown ticks every frame before it is checked, so holding K fires once per
        // cooldown.
        offense.Cooldown();
        // Attack
        if (Input.GetKey(KeyCode.K) && offense.GetCooldown() <= 0f)
            offense.Fire(movement.IsFacingRight(), "Player");

        // Dash
        if (Input.GetKeyDown(KeyCode.L)) {

            Debug.Log("Nepped in skill!!");


            skill.Dash();
        }

        movement.Move(h, v);
    }


    void CheckBounds() {

        // Outside x ±6.5, or outside y from -3.5 to -1, a force of 500 pushes the body back.
        if (transform.position.x > 6.5f)
            rb.AddForce(new Vector2(-500, 0));

        if (transform.position.x < -6.5f)
            rb.AddForce(new Vector2(500, 0));

        if (transform.position.y > -1f)
            rb.AddForce(new Vector2(0, -500));


        if (transform.position.y < -3.5f)
            rb.AddForce(new Vector2(0, 500));
    }

    public void Death() {


        Instantiate(explosion, transform.position, Quaternion.identity);

        // Destroy takes effect at the end of the frame, so the lines below still run.
        Destroy(gameObject);

        GameManager.instance.SetHighScore(ScoreManager.curScore);    // Set high score

        GameManager.instance.SetPlayStatus(false); //Change game state to paused

        HighNoon.highness = 0f;

        // An object tagged HUD with an Animator must exist.
        Animator hudAnim = GameObject.FindGameObjectWithTag("HUD").GetComponent<Animator>();

        hudAnim.SetTrigger("Death");

        GameManager.instance.SetPlayStatus(false);

    }
}
