// Stand-in for the Unity engine's Input: it answers from what the host says is held this frame.
using System.Collections.Generic;

namespace UnityEngine {
    public static class Input {
        private static HashSet<KeyCode> held = new HashSet<KeyCode>();
        private static HashSet<KeyCode> last = new HashSet<KeyCode>();
        private static Dictionary<string, float> axes = new Dictionary<string, float>();

        internal static void Next(IEnumerable<KeyCode> keys, IDictionary<string, float> values) {
            last = held;
            held = new HashSet<KeyCode>(keys);
            axes = new Dictionary<string, float>(values);
        }

        internal static void Reset() {
            held.Clear();
            last.Clear();
            axes.Clear();
        }

        public static bool GetKey(KeyCode key) {
            return held.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key) {
            return held.Contains(key) && !last.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key) {
            return !held.Contains(key) && last.Contains(key);
        }

        /// <summary>
        /// An axis name the host did not pass reads as 0 here. Unity instead throws an
        /// ArgumentException for an axis that is not set up.
        /// </summary>
        public static float GetAxisRaw(string axisName) {
            float value;
            axes.TryGetValue(axisName, out value);
            return value;
        }

        public static string[] GetJoystickNames() {
            return Host.Joysticks;
        }
    }
}
