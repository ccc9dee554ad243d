// Stand-in for the Unity engine: Component, MonoBehaviour and Transform.
using System.Collections.Generic;

namespace UnityEngine {
    public class Component : Object {
        internal bool awoken;
        internal bool started;

        public GameObject gameObject { get; internal set; }

        public Transform transform {
            get { return gameObject.transform; }
        }

        public override string name {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) {
            return gameObject.GetComponentsInChildren<T>(includeInactive);
        }

        public T GetComponentInChildren<T>() {
            return gameObject.GetComponentInChildren<T>();
        }

        public void SendMessage(string methodName, object value) {
            gameObject.SendMessage(methodName, value);
        }
    }

    public class MonoBehaviour : Component {
    }

    /// <summary>
    /// Position and scale, no rotation. A child's position follows its parent's position and
    /// scale, so flipping a parent's x scale mirrors its children.
    /// </summary>
    public class Transform : Component {
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent { get; private set; }

        internal Vector3 lossyScale {
            get { return parent == null ? localScale : Scale(parent.lossyScale, localScale); }
        }

        public Vector3 position {
            get { return parent == null ? localPosition : parent.position + Scale(parent.lossyScale, localPosition); }
            set {
                if (parent == null) {
                    localPosition = value;
                } else {
                    Vector3 offset = value - parent.position, scale = parent.lossyScale;
                    localPosition = new Vector3(offset.x / scale.x, offset.y / scale.y, offset.z / scale.z);
                }
            }
        }

        // The world position stays as it is.
        public void SetParent(Transform newParent) {
            Vector3 world = position;
            if (parent != null) {
                parent.children.Remove(this);
            }
            parent = newParent;
            if (newParent != null) {
                newParent.children.Add(this);
            }
            position = world;
        }

        private static Vector3 Scale(Vector3 a, Vector3 b) {
            return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
        }
    }
}
