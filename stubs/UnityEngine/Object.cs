// Stand-in for the Unity engine: objects, game objects and their copies.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

    public class Object {

        internal bool gone;

        internal virtual bool Gone => gone;

        // A destroyed object equals null, as the scripts' "target != null" expects.
        public static bool operator ==(Object a, Object b) {
            bool aNull = a is null || a.Gone, bNull = b is null || b.Gone;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => base.Equals(other);

        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(GameObject obj) => Destroy(obj, 0f);

        public static void Destroy(GameObject obj, float t) => Engine.Doom(obj, Time.time + t);

        public static void DontDestroyOnLoad(GameObject target) => target.kept = true;

        /// <summary>
        /// Copies the object with its children and components, fields as they stand, places it,
        /// makes it active and wakes it before returning.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {

            GameObject copy = Copy(original);
            copy.active = true;
            copy.transform.position = position;
            Engine.Awaken();
            return copy;
        }

        static GameObject Copy(GameObject original) {

            GameObject copy = new GameObject(original.name) { tag = original.tag, active = original.active };
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;

            foreach (Component c in original.components.Skip(1)) {
                Component k = (Component)c.MemberwiseClone();
                k.gameObject = copy;
                k.awake = k.started = false;
                copy.components.Add(k);
            }

            foreach (Transform child in original.transform.children)
                Copy(child.gameObject).transform.parent = copy.transform;

            return copy;
        }
    }

    public class GameObject : Object {

        public string name;
        public string tag = "Untagged";
        internal bool active = true, kept;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name) {

            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }

        internal bool activeInHierarchy => !Gone && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public T AddComponent<T>() where T : Component, new() {

            T c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public bool CompareTag(string tag) => this.tag == tag;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Itself first, then its children, depth first.
        /// </summary>
        public T GetComponentInChildren<T>() {

            T found = GetComponent<T>();
            foreach (Transform child in transform.children)
                if (found == null) found = child.gameObject.GetComponentInChildren<T>();
            return found;
        }

        public static GameObject FindGameObjectWithTag(string tag) =>
            Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);
    }
}
