/*
 * Builds joystick InputMaps by turning button numbers into Unity's JoystickNButtonM key codes and
 * axis names of the form joy_N_axis_M. Every device currently gets the CreateXbox layout, whether
 * or not its name is in xboxNames.
 */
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
            if (xboxNames.Contains(name)) {
                return CreateXbox(deviceIndex);
            }
            return CreateXbox(deviceIndex);
        }

        private static InputMap CreateXbox(int deviceIndex) {
            var map = ScriptableObject.CreateInstance<InputMap>();
            // Start accepts button 9 or 16, and button 16 is also bound to Jump below.
            map.Start = Buttons(deviceIndex, 9, 16);
            // Axis names use the 0-based device index, unlike the 1-based key codes, and they must
            // be defined in the project's input settings for GetAxisRaw to read them.
            map.HorizontalAxis = new String[] { "joy_" + deviceIndex + "_axis_0" };
            map.VerticalAxis = new String[] { "joy_" + deviceIndex + "_axis_1" };

            map.Left = Buttons(deviceIndex, 7);
            map.Right = Buttons(deviceIndex, 8);
            map.Jump = Buttons(deviceIndex, 16);
            map.Duck = Buttons(deviceIndex, 6);
            map.Run = Buttons(deviceIndex, 18);
            map.Use = Buttons(deviceIndex, 19);
            map.GroundPound = Buttons(deviceIndex, 14);

            map.invertY = true;

            return map;
        }

        private static KeyCode[] Buttons(int deviceIndex, params int[] buttons) {
            // Unity numbers joysticks in key codes from 1, while device indices start at 0: device
            // 0, button 9 parses to Joystick1Button9.
            int joystickNumber = deviceIndex + 1;
            var list = new List<KeyCode>();
            foreach (int buttonIndex in buttons) {
                var keyString = "Joystick" + joystickNumber + "Button" + buttonIndex;
                // Enum.Parse throws when the built name is not a KeyCode member, for example a
                // joystick or button number beyond the enum's range.
                var key = (KeyCode) Enum.Parse(typeof(KeyCode), keyString);
                list.Add(key);
            }
            return list.ToArray();
        }
    }
}
