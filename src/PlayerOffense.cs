/*
 * Player offense whose cooldown shrinks with highness: at highness 0.5 it is 0.5 × (1 − 0.5) =
 * 0.25 s.
 */
using UnityEngine;

public class PlayerOffense : Offense {

    public override void Fire(bool faceRight, string owner) {

        base.Fire(faceRight, owner);
        SetCooldown(0.5f);
    }

    public void SetCooldown(float cooldown) {

        this.cooldown = cooldown - cooldown * HighNoon.highness;
    }
}
