using UnityEngine;

namespace Platypus {
    /// <summary>
    /// Saved values of each player, kept in PlayerPrefs under the player's name and the key.
    /// </summary>
    public class Data {
        private static Data instance;

        public static Data GetInstance() {
            if (instance == null) {
                instance = new Data();
            }
            return instance;
        }

        public int GetPlayerInt(string playerName, string key) {
            return PlayerPrefs.GetInt(playerName + "." + key);
        }

        public void SetPlayerInt(string playerName, string key, int value) {
            PlayerPrefs.SetInt(playerName + "." + key, value);
        }
    }
}
