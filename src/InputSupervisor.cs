/*
 * While PollForNewPlayers is set, each frame makes sure a device exists for the keyboard and for
 * every joystick slot Unity reports. It then passes to GameSupervisor.AddPlayer any device that is
 * inactive and pressing Start. Devices live in one dictionary keyed by "keyboard" or "joystick-N".
 * Each is created once and never removed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Platypus {
    public class InputSupervisor : MonoBehaviour {
        private const string keyboardKey = "keyboard";

        public InputMap KeyboardMap;
        public InputMap JoystickMap;
        public bool UseKeyboard = true;
        public bool UseJoysticks = true;
        public bool PollForNewPlayers = true;

        private Dictionary<string, InputDevice> devices = new Dictionary<string, InputDevice>();

        private void Awake() {
            // When no asset is assigned, a default keyboard map is built in code.
            if (KeyboardMap == null) {
                KeyboardMap = KeyboardInputMap.Create();
            }
        }

        private void Update() {
            if (PollForNewPlayers) {
                RefreshDevices();
                CheckForNewPlayers();
            }
        }

        private void CheckForNewPlayers() {
            foreach (InputDevice device in devices.Values) {
                // Only inactive devices qualify, so once a device has been activated, pressing
                // Start on it no longer adds another player.
                if (!device.IsActive() && device.GetStartDown()) {
                    AddNewPlayer(device);
                }
            }
        }

        private void AddNewPlayer(InputDevice device) {
            GameSupervisor.GetInstance().AddPlayer(device);
        }



        private void RefreshDevices() {
            if (UseKeyboard) {
                EnsureKeyboard();
            }
            if (UseJoysticks) {
                RefreshJoysticks();
            }
        }


        private void EnsureKeyboard() {
            if (!devices.ContainsKey(keyboardKey)) {
                var keyboard = new InputDevice(keyboardKey, KeyboardMap);
                devices.Add(keyboardKey, keyboard);
            }
        }


        private void RefreshJoysticks() {
            string[] joysticks = Input.GetJoystickNames();
            for (int i = 0; i < joysticks.Length; i++) {
                // Keys use the slot index, so the joystick at index 1 is stored as "joystick-1",
                // and that entry stays even if the reported name list later shrinks.
                String key = "joystick-" + i;
                if (!devices.ContainsKey(key)) {
                    String name = joysticks[i];
                    var map = GetJoystickMap(name, i);
                    var joystick = new InputDevice(key, map, i);
                    devices.Add(key, joystick);
                }
            }
        }


        private InputMap GetJoystickMap(String name, int index) {
            // An assigned JoystickMap is shared by every joystick. Otherwise a map is generated
            // per index, because the generated key codes embed the joystick number.
            if (JoystickMap) {
                return JoystickMap;
            }
            return JoystickInputMap.Create(name, index);
        }
    }
}
