using System;
using System.Collections.Generic;
using UnityEngine;

namespace Platypus {
    public static class JoystickInputMap {
        public static List<string> xboxNames;

        static JoystickInputMap() {
            xboxNames = new List<string>();
            xboxNames.Add("Microsoft Xbox One Wired Controller");
        }

        public static InputMap Create(String name, int deviceIndex) {
            // Both branches currently build the same Xbox-style layout.
            if (xboxNames.Contains(name)) {
                return CreateXbox(deviceIndex);
            }
            return CreateXbox(deviceIndex);
        }

        private static InputMap CreateXbox(int deviceIndex) {
            var gameMap = ScriptableObject.CreateInstance<InputMap>();
            // Start answers to button 9 or 16, which means the Jump button can also join a player.
            gameMap.Start = Buttons(deviceIndex, 9, 16);
            gameMap.HorizontalAxis = new String[] { "joy_" + deviceIndex + "_axis_0" };
            gameMap.VerticalAxis = new String[] { "joy_" + deviceIndex + "_axis_1" };

            gameMap.Left = Buttons(deviceIndex, 7);
            gameMap.Right = Buttons(deviceIndex, 8);
            gameMap.Jump = Buttons(deviceIndex, 16);
            gameMap.Duck = Buttons(deviceIndex, 6);
            gameMap.Run = Buttons(deviceIndex, 18);
            gameMap.Use = Buttons(deviceIndex, 19);
            gameMap.GroundPound = Buttons(deviceIndex, 14);

            gameMap.invertY = true;

            return gameMap;
        }

        private static KeyCode[] Buttons(int deviceIndex, params int[] buttons) {
            // KeyCode joystick names count from 1, so device 0 maps to "Joystick1Button…".
            int joystickNumber = deviceIndex + 1;
            var list = new List<KeyCode>();
            foreach (int buttonIndex in buttons) {
                var keyString = "Joystick" + joystickNumber + "Button" + buttonIndex;
                // Enum.Parse throws when no KeyCode has the built name.
                var key = (KeyCode) Enum.Parse(typeof(KeyCode), keyString);
                list.Add(key);
            }
            return list.ToArray();
        }
    }
}
