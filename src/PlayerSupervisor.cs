/*
 * Hands out characters from Characters, in list order, to joining devices. Awake disables all
 * characters. Each AddPlayer takes the first unclaimed one, binds the device to its PlayerInput,
 * activates the device with a player index and enables the character. When no characters are left,
 * AddPlayer returns null and the device stays inactive.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Platypus {
    public class PlayerSupervisor : MonoBehaviour {
        public List<Player> Characters;

        public GameSupervisor GameSupervisor { get; set; }

        private List<Player> activePlayers = new List<Player>();
        private List<Player> availableCharacters = new List<Player>();
        

        void Awake() {
            availableCharacters.AddRange(Characters);
            foreach (Player player in availableCharacters) {
                // Characters stay disabled until they are claimed, so unclaimed ones stay out of
                // play.
                player.gameObject.SetActive(false);
            }
        }

        public List<Player> GetActivePlayers() {
            return activePlayers;
        }

        public Player AddPlayer(InputDevice inputDevice) {
            if (availableCharacters.Count > 0) {
                Player player = availableCharacters[0];
                availableCharacters.RemoveAt(0);
                return AddPlayer(player, inputDevice);
            }
            return null;
        }

        private Player AddPlayer(Player player, InputDevice inputDevice) {
            PlayerInput playerInput = player.GetComponent<PlayerInput>();
            if (playerInput != null) {
                playerInput.Device = inputDevice;
            }
            activePlayers.Add(player);
            // The player index equals the position in activePlayers, so the first join gets 0 and
            // the second gets 1. A non-negative index marks the device active, so it is not
            // offered to join again.
            inputDevice.Activate(activePlayers.Count - 1);
            player.gameObject.SetActive(true);

            return player;
        }
    }
}
