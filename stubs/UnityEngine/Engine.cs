// Stand-in for the Unity engine's services: Time, Debug, PlayerPrefs, Physics2D, Gizmos and
// RequireComponent. There is no renderer, so Gizmos draw nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
    public static class Time {
        public static float time { get; internal set; }

        // Every frame is one fixed step.
        public static float deltaTime {
            get { return 0.02f; }
        }
    }

    public static class Debug {
        public static void Log(object message) {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// Kept in the host's PrefsFile, one "key TAB value" a line, written whenever a value changes.
    /// </summary>
    public static class PlayerPrefs {
        private static Dictionary<string, int> values;

        internal static void Reset() {
            values = null;
        }

        private static Dictionary<string, int> Values {
            get {
                if (values == null) {
                    values = new Dictionary<string, int>();
                    if (Host.PrefsFile != null && File.Exists(Host.PrefsFile)) {
                        foreach (string[] entry in File.ReadAllLines(Host.PrefsFile).Select(line => line.Split('\t'))) {
                            values[entry[0]] = int.Parse(entry[1]);
                        }
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key) {
            int value;
            Values.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value) {
            if (GetInt(key) == value) {
                return;
            }
            Values[key] = value;
            if (Host.PrefsFile != null) {
                File.WriteAllLines(Host.PrefsFile, Values.Select(entry => entry.Key + "\t" + entry.Value));
            }
        }
    }

    public static class Physics2D {
        /// <summary>The first live box on a layer in the mask that comes within the radius, or null.</summary>
        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) {
            foreach (BoxCollider2D collider in Host.LiveComponents().OfType<BoxCollider2D>()) {
                if ((layerMask & (1 << collider.gameObject.layer)) != 0) {
                    Bounds box = collider.bounds;
                    float dx = point.x - Math.Clamp(point.x, box.min.x, box.max.x);
                    float dy = point.y - Math.Clamp(point.y, box.min.y, box.max.y);
                    if (dx * dx + dy * dy <= radius * radius) {
                        return collider;
                    }
                }
            }
            return null;
        }
    }

    public static class Gizmos {
        public static Color color;

        public static void DrawLine(Vector3 from, Vector3 to) {
        }

        public static void DrawSphere(Vector3 center, float radius) {
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute {
        public RequireComponent(Type type) {
        }
    }
}
