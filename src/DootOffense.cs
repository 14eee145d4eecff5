/*
 * Fires bullets aimed straight at the last player position handed to it, with a half-second
 * cooldown. The facing flag is not used.
 */
using UnityEngine;

public class DootOffense : Offense {

    private Transform playerPos;

    protected override void Awake() {

        aim = new Vector2(0f, 0f);
        cooldown = 0.5f;
        playerPos = GameObject.FindGameObjectWithTag("Player").transform;
    }
	
    public override void Fire(bool faceRight, string owner) {

        cooldown = 0.5f;

        Ray2D ray = new Ray2D(new Vector2(transform.position.x, transform.position.y), new Vector2(playerPos.position.x - transform.position.x, playerPos.position.y - transform.position.y));

        // Ray2D normalizes its direction, so bullet speed is the same at any distance to the
        // player.
        aim = ray.direction;

        GameObject temp = Instantiate(bullet, transform.position, Quaternion.identity);
        temp.GetComponent<Ballistics>().SetOwner(owner);
        temp.GetComponent<Ballistics>().SetDirection(aim);


    }

    public void UpdatePlayerPos(Transform pos) {

        playerPos = pos;
    }
}
