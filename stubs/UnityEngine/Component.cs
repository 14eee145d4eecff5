// Stand-in for the Unity engine: components, the transform and the physics and drawing parts.
using System.Collections.Generic;

namespace UnityEngine {

    public class Component : Object {

        internal bool awake, started;

        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        internal override bool Gone => gameObject.Gone;

        public bool CompareTag(string tag) => gameObject.CompareTag(tag);

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
    }

    public class Behaviour : Component {

        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour {
    }

    /// <summary>
    /// A child's position is its parent's plus its local position times the parent's scale.
    /// </summary>
    public class Transform : Component {

        Transform up;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent {
            get => up;
            set { up?.children.Remove(this); up = value; value?.children.Add(this); }
        }

        public Vector3 position {
            get => up == null ? localPosition : up.position + Scaled(localPosition, up.localScale, false);
            set => localPosition = up == null ? value : Scaled(value - up.position, up.localScale, true);
        }

        static Vector3 Scaled(Vector3 v, Vector3 s, bool undo) =>
            undo ? new Vector3(v.x / s.x, v.y / s.y, v.z / s.z) : new Vector3(v.x * s.x, v.y * s.y, v.z * s.z);

        public void Translate(Vector3 translation) => position = position + translation;
    }

    /// <summary>
    /// A box of size units around the object's position.
    /// </summary>
    public class Collider2D : Behaviour {

        public Vector2 size = new Vector2(1, 1);
        public bool isTrigger;

        internal bool Overlaps(Collider2D other) {

            Vector3 a = transform.position, b = other.transform.position;
            return Mathf.Abs(a.x - b.x) < (size.x + other.size.x) / 2 && Mathf.Abs(a.y - b.y) < (size.y + other.size.y) / 2;
        }
    }

    public class CapsuleCollider2D : Collider2D {
    }

    /// <summary>
    /// Mass 1 and no gravity: forces go into velocity and velocity into position each physics step.
    /// </summary>
    public class Rigidbody2D : Component {

        public Vector2 velocity;
        internal Vector2 force;

        public void AddForce(Vector2 force) => this.force = this.force + force;
    }

    public class Animator : Behaviour {

        public float clipLength;
        readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => parameters[name] = value;

        public bool GetBool(string name) => parameters.TryGetValue(name, out bool value) && value;

        // A trigger stays set: nothing here consumes it.
        public void SetTrigger(string name) => parameters[name] = true;

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { length = clipLength };
    }

    public struct AnimatorStateInfo {

        public float length;
    }

    public class SpriteRenderer : Component {

        public Color color;
    }

    public class Texture : Object {
    }

    /// <summary>
    /// Plays for its length from Play unless stopped.
    /// </summary>
    public class MovieTexture : Texture {

        public float length;
        float started;
        bool playing;

        public bool isPlaying => playing && Time.time - started < length;

        public void Play() { playing = true; started = Time.time; }

        public void Stop() => playing = false;
    }
}
