// Stand-in for the Unity engine: the base of every engine object, and ScriptableObject.
using System.Linq;

namespace UnityEngine {
    public class Object {
        private static int nextId;
        private readonly int id = ++nextId;
        internal bool destroyed;

        public virtual string name { get; set; }

        public int GetInstanceID() {
            return id;
        }

        // A destroyed object reads as false, as it does in Unity.
        public static implicit operator bool(Object o) {
            return !ReferenceEquals(o, null) && !o.destroyed;
        }

        public static GameObject Instantiate(GameObject original) {
            GameObject clone = original.Clone(null);
            clone.name = original.name + "(Clone)";
            Host.AwakeNew();
            return clone;
        }

        // Done at the end of the frame.
        public static void Destroy(Object obj) {
            Host.destroys.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target) {
            GameObject gameObject = target as GameObject ?? ((Component) target).gameObject;
            gameObject.kept = true;
        }

        public static T[] FindObjectsOfType<T>() where T : Object {
            return Host.LiveComponents().OfType<T>().ToArray();
        }
    }

    public class ScriptableObject : Object {
        public static T CreateInstance<T>() where T : ScriptableObject, new() {
            return new T();
        }
    }
}
