// Stand-in for the Unity engine's GameObject: a name, a layer, a transform and components.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public sealed class GameObject : Object {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        internal bool asset;
        private bool active = true;

        public int layer;

        public GameObject(string name) {
            this.name = name;
            transform = new Transform { gameObject = this };
            Host.objects.Add(this);
        }

        public Transform transform { get; private set; }

        public bool activeInHierarchy {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        internal GameObject Root {
            get { return transform.parent == null ? this : transform.parent.gameObject.Root; }
        }

        // Live objects are the ones the frame runs: active, in the world and not a prefab.
        internal bool Live {
            get { return activeInHierarchy && !destroyed && !Root.asset; }
        }

        public void SetActive(bool value) {
            active = value;
            if (value) {
                Host.AwakeNew();
            }
        }

        public T AddComponent<T>() where T : Component, new() {
            T component = new T { gameObject = this };
            components.Add(component);
            Host.AwakeNew();
            return component;
        }

        public T GetComponent<T>() {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) {
            return Tree().Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
        }

        public T GetComponentInChildren<T>() {
            return GetComponentsInChildren<T>().FirstOrDefault();
        }

        public T[] GetComponentsInParent<T>() {
            var found = new List<T>();
            for (Transform t = transform; t != null; t = t.parent) {
                found.AddRange(t.gameObject.components.OfType<T>());
            }
            return found.ToArray();
        }

        public void SendMessage(string methodName, object value) {
            bool received = false;
            foreach (Component component in components.ToArray()) {
                received |= Host.Send(component, methodName, value);
            }
            if (!received) {
                Debug.Log("SendMessage " + methodName + " has no receiver!");
            }
        }

        internal IEnumerable<GameObject> Tree() {
            return new[] { this }.Concat(transform.children.SelectMany(child => child.gameObject.Tree()));
        }

        // Fresh components with their public fields copied; children are cloned beneath.
        internal GameObject Clone(Transform parent) {
            var clone = new GameObject(name) { layer = layer, active = active };
            clone.transform.SetParent(parent);
            clone.transform.localPosition = transform.localPosition;
            clone.transform.localScale = transform.localScale;
            foreach (Component component in components) {
                var copy = (Component) Activator.CreateInstance(component.GetType());
                foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
                    field.SetValue(copy, field.GetValue(component));
                }
                copy.gameObject = clone;
                clone.components.Add(copy);
            }
            foreach (Transform child in transform.children) {
                child.gameObject.Clone(clone.transform);
            }
            return clone;
        }
    }
}
