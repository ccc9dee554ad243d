using UnityEngine;

namespace Platypus {
    /// <summary>
    /// Default keyboard layout used when no map is assigned.
    /// </summary>
    public static class KeyboardInputMap {

        public static InputMap Create() {
            var gameMap = ScriptableObject.CreateInstance<InputMap>();
            // Space both joins a player and jumps.
            gameMap.Start = new KeyCode[] { KeyCode.Return, KeyCode.Space };
            gameMap.Left = new KeyCode[] { KeyCode.LeftArrow };
            gameMap.Right = new KeyCode[] { KeyCode.RightArrow };
            gameMap.Jump = new KeyCode[] { KeyCode.UpArrow, KeyCode.Space };
            gameMap.Duck = new KeyCode[] { KeyCode.DownArrow };
            gameMap.Run = new KeyCode[] { KeyCode.V };
            gameMap.Use = new KeyCode[] { KeyCode.X };
            // Down is bound to both Duck and GroundPound.
            gameMap.GroundPound = new KeyCode[] { KeyCode.DownArrow };
            return gameMap;
        }
    }
}
