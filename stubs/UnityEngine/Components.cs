// Stand-in for the Unity engine's built-in components: Animator, SpriteRenderer, Sprite, Camera,
// Canvas and the 2D box collider. They hold their values; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine {
    public class Animator : Component {
        private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        private readonly HashSet<string> triggers = new HashSet<string>();

        public bool GetBool(string name) {
            bool value;
            bools.TryGetValue(name, out value);
            return value || triggers.Contains(name);
        }

        public void SetBool(string name, bool value) {
            bools[name] = value;
        }

        public void SetTrigger(string name) {
            triggers.Add(name);
        }

        // With no state machine here, a trigger is taken up in the frame's Update.
        private void Update() {
            triggers.Clear();
        }
    }

    public class SpriteRenderer : Component {
        public Color color = Color.white;
    }

    public class Sprite : Object {
    }

    public class Camera : Component {
        public Rect rect = new Rect(0, 0, 1, 1);
        public Color backgroundColor;
    }

    public class Canvas : Component {
        public Camera worldCamera;
    }

    public abstract class Collider2D : Component {
        public bool isTrigger;

        public abstract Bounds bounds { get; }
    }

    public class BoxCollider2D : Collider2D {
        public Vector2 size = new Vector2(1, 1);

        public override Bounds bounds {
            get {
                Vector3 scale = transform.lossyScale;
                return new Bounds(transform.position, new Vector3(size.x * Math.Abs(scale.x), size.y * Math.Abs(scale.y), 0));
            }
        }
    }
}
