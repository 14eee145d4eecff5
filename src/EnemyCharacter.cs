/*
 * Each frame the base enemy steers toward the Player-tagged object through its EnemyMovement.
 * Death spawns an explosion and removes the enemy, and getPoints reports its value. Subclasses set
 * points and may replace Command.
 */
using UnityEngine;

public class EnemyCharacter : MonoBehaviour {

    public GameObject explosion;

    protected EnemyMovement movement;
    protected Transform target;
    protected int points;

    // Use this for initialization
    protected virtual void Awake () {
        movement = GetComponent<EnemyMovement>();
        // An object tagged Player must exist when the enemy wakes.
        target = GameObject.FindGameObjectWithTag("Player").transform;
        points = 100;
    }

    // Update is called once per frame
    void Update () {
        if (target != null) Command();		
	}

    protected virtual void Command() {

        float h = 0.0f;
        float v = 0.0f;
        // Each axis becomes -1, 0 or 1 by the sign of the gap. For example, a player offset of (3,
        // -2) gives h=1 and v=-1.
        float x = target.position.x - transform.position.x;
        float y = target.position.y - transform.position.y;

        if (x > 0.0f) {

            h = 1.0f;
        }

        if (x < 0.0f) {

            h = -1.0f;
        }

        if (y > 0.0f)
        {

            v = 1.0f;
        }

        if (y < 0.0f)
        {

            v = -1.0f;
        }

        movement.Move(h, v);
    }

    public void Death() {

        Instantiate(explosion, transform.position, Quaternion.identity);
        Destroy(gameObject);
    }

    public int getPoints() {
        return points;
    }
}
