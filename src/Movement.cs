/*
 * Base for movers: it holds speed and facing, and subclasses implement Move(h, v).
 */
using UnityEngine;

public abstract class Movement : MonoBehaviour {

    protected float speed;
    protected bool faceRight;

    public abstract void Move(float h, float v);

}
