/*
 * At Start, loads each listed GoodieBag's count from Data under the player's name. Every frame
 * afterwards, it writes the counts back and, when the player has a UI, shows them there.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Platypus {
    [RequireComponent(typeof(Player))]
    public class PlayerProfile : MonoBehaviour {
        private Player player;
        private PlayerUI playerUI;

        public List<GoodieBag> goodieBags = new List<GoodieBag>();

        void Start() {
            player = GetComponent<Player>();
            // The UI reference is read only once, so PlayerUI must already exist when this Start
            // runs for any values to be shown.
            playerUI = player.PlayerUI;
            Load();
        }

        void Update() {
            // Every bag is written on every frame, whether or not its count changed.
            Save();
            if (playerUI != null) {
                SetUIValues();
            }
        }

        private void SetUIValues() {
            foreach (GoodieBag goodieBag in goodieBags) {
                playerUI.SetValue(goodieBag.Key, goodieBag.Count);
            }
        }

        public void Save() {
            foreach (GoodieBag goodieBag in goodieBags) {
                Data.GetInstance().SetPlayerInt(player.PlayerName, goodieBag.Key, goodieBag.Count);
            }
        }

        public void Load() {
            foreach (GoodieBag goodieBag in goodieBags) {
                goodieBag.Count = Data.GetInstance().GetPlayerInt(player.PlayerName, goodieBag.Key);
            }
        }
    }
}
