/*
 * Moves a projectile along a fixed direction and settles hits by owner: a player bullet kills
 * enemies and adds their points, and an enemy bullet kills the player. It is removed on any
 * trigger contact, after one second, or once past 30 units on either axis.
 */
using UnityEngine;

public class Ballistics : MonoBehaviour {

    private float speed;
    private Vector2 dir;
    private string owner;

	
    void Awake() {

        dir = new Vector2(0,0);
        speed = 8.0f;
        owner = "";

        // Caps the lifetime: the bullet is removed after one second even if it hits nothing.
        Destroy(gameObject, 1f);
    }

	void Update () {

        ShootForth();
	}

    private void ShootForth() {

        transform.Translate(dir * speed * Time.deltaTime);


        if (transform.position.x > 30.0f) {

            Destroy(gameObject);
        }

        if (transform.position.x < -30.0f) {

            Destroy(gameObject);
        }

        if (transform.position.y > 30.0f) {

            Destroy(gameObject);
        }
        if (transform.position.y < -30.0f) {

            Destroy(gameObject);
        }
    }

    void OnTriggerEnter2D(Collider2D other) {

        if (owner == "Player") {

            if (other.gameObject.CompareTag("Enemy")) {

                ScoreManager.curScore += other.gameObject.GetComponent<EnemyCharacter>().getPoints();
				
                other.GetComponent<EnemyCharacter>().Death();

                // Raises the shared highness by 0.01 per kill and stops once it reaches 0.5, which
                // takes about 50 kills from zero.
                if(HighNoon.highness < .5)
                    HighNoon.highness += .01f;
            }
        }

        else if(owner == "Enemy") {

            if (other.gameObject.CompareTag("Player")) {

                other.GetComponent<PlayerCharacter>().Death();
            }
        }

            Destroy(gameObject);
    }

    public void SetDirection(Vector2 dir) {

        // Only the first non-zero direction sticks, so later calls cannot steer a bullet already
        // in flight.
        if(this.dir == Vector2.zero)
            this.dir = dir;
    }

    public void SetOwner(string owner) {

        this.owner = owner;
    }

    public Vector2 GetDir() {
        return dir;
    }
}
