/*
 * Builds the default keyboard InputMap in code; it is used when no keyboard asset is assigned.
 */
using UnityEngine;

namespace Platypus {
    public static class KeyboardInputMap {

        public static InputMap Create() {
            var map = ScriptableObject.CreateInstance<InputMap>();
            map.Start = new KeyCode[] { KeyCode.Return, KeyCode.Space };
            map.Left = new KeyCode[] { KeyCode.LeftArrow };
            map.Right = new KeyCode[] { KeyCode.RightArrow };
            // Space both joins and jumps, and DownArrow both ducks and ground-pounds; no axes are
            // listed, so only keys drive movement.
            map.Jump = new KeyCode[] { KeyCode.UpArrow, KeyCode.Space };
            map.Duck = new KeyCode[] { KeyCode.DownArrow };
            map.Run = new KeyCode[] { KeyCode.V };
            map.Use = new KeyCode[] { KeyCode.X };
            map.GroundPound = new KeyCode[] { KeyCode.DownArrow };
            return map;
        }
    }
}
