/*
 * Fires the bullet prefab left or right by facing and tags it with its owner. It also holds a
 * half-second cooldown that callers tick down with Cooldown and check before firing. The bullet
 * prefab must carry Ballistics.
 */
using UnityEngine;

public class Offense : MonoBehaviour {

    public GameObject bullet;

    protected Vector2 aim;
    protected float cooldown;

    protected virtual void Awake() {

        aim = new Vector2(1, 0);
        cooldown = 0.5f;
    }

    public virtual void Fire(bool faceRight, string owner) {

        cooldown = 0.5f;

        if (faceRight)
            aim.x = 1;
        else {
            aim.x = -1;
        }

        GameObject temp = Instantiate(bullet, transform.position, Quaternion.identity);
        temp.GetComponent<Ballistics>().SetOwner(owner);
        temp.GetComponent<Ballistics>().SetDirection(aim);


    }

    public float GetCooldown() {

        return cooldown;
    }

    public void Cooldown() {

        cooldown -= Time.deltaTime;

        // Stops at zero, so a value of zero means the offense is ready to fire.
        if (cooldown < 0f)
            cooldown = 0f;
    }
}
