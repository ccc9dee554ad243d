/*
 * Wraps one input source, either the keyboard or a joystick index, and answers game-level
 * questions such as start, jump, run and the axes. It does so by checking every key or axis that
 * the InputMap lists for the action, and any listed key counts. Digital direction keys take
 * priority over the analog axis. A device is inactive until Activate gives it a player index, and
 * only inactive devices can join as new players.
 */
using System;
using UnityEngine;

namespace Platypus {
    public class InputDevice {
        /// <summary>
        /// Both sentinels are negative, so real joystick and player indices, which start at 0,
        /// never collide with them.
        /// </summary>
        private const int INACTIVE = -1;
        private const int KEYBOARD = -2;

        private String key;
        private InputMap map;

        private int deviceIndex = KEYBOARD;
        private int playerIndex = INACTIVE;

        public InputDevice(String key, InputMap map) {
            this.key = key;
            this.map = map;
        }

        public InputDevice(String key, InputMap map, int deviceIndex) {
            this.key = key;
            this.map = map;
            this.deviceIndex = deviceIndex;
        }

        public void Activate(int playerIndex) {
            this.playerIndex = playerIndex;
        }

        public void Deactivate() {
            this.playerIndex = INACTIVE;
        }

        public bool IsActive() {
            return playerIndex > INACTIVE;
        }

        public bool GetStartDown() {
            return GetKeyDown(map.Start);
        }

        public float GetHorizontalAxis() {
            // Left is checked before Right, so holding both yields -1; only when neither key is
            // held does the analog axis decide.
            if (GetKey(map.Left)) {
                return -1;
            }
            if (GetKey(map.Right)) {
                return 1;
            }
            return GetAxis(map.HorizontalAxis);
        }

        public float GetVerticalAxis() {
            if (GetKey(map.Up)) {
                return 1;
            }
            if (GetKey(map.Down)) {
                return -1;
            }
            float axis = GetAxis(map.VerticalAxis);
            // invertY negates only the axis reading; the Up and Down keys above are unaffected by
            // it.
            if (map.invertY) {
                axis = -axis;
            }
            return axis;
        }

        public bool GetJumpDown() {
            return GetKeyDown(map.Jump);
        }

        public bool GetJumpUp() {
            return GetKeyUp(map.Jump);
        }

        public bool GetUseDown() {
            return GetKeyDown(map.Use);
        }

        public bool GetRun() {
            return GetKey(map.Run);
        }

        public bool GetGroundPoundDown() {
            return GetKeyDown(map.GroundPound);
        }

        public bool GetDuck() {
            return GetKey(map.Duck);
        }


        /// <summary>
        /// An empty key list returns false, so an unbound action never fires.
        /// </summary>
        private bool GetKeyDown(KeyCode[] keyList) {
            foreach (KeyCode key in keyList) {
                if (Input.GetKeyDown(key)) {
                    return true;
                }
            }
            return false;
        }

        private bool GetKeyUp(KeyCode[] keyList) {
            foreach (KeyCode key in keyList) {
                if (Input.GetKeyUp(key)) {
                    return true;
                }
            }
            return false;
        }

        private bool GetKey(KeyCode[] keyList) {
            foreach (KeyCode key in keyList) {
                if (Input.GetKey(key)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first non-zero raw reading among the listed axes, so earlier names win;
        /// returns 0 when none move or the list is empty.
        /// </summary>
        private float GetAxis(string[] axisList) {
            foreach (string axis in axisList) {
                float val = Input.GetAxisRaw(axis);
                if (val != 0) {
                    return val;
                }
            }
            return 0;
        }


        public String Key {
            get { return key; }
        }

        public InputMap Map {
            get { return map; }
        }

        public int DeviceIndex {
            get { return deviceIndex; }
        }
    }
}
