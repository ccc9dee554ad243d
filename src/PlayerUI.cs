/*
 * Drives one player's HUD canvas. Awake indexes every child PlayerUIValue by its GoodieBagKey and
 * finds the child SelectedItemUI. Values and the selected item are then routed to those children.
 * Init points the canvas at the player's camera.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Platypus {
    [RequireComponent(typeof(Canvas))]
    public class PlayerUI : MonoBehaviour {
        private SelectedItemUI selectedItemUI;
        private Canvas canvas;
        private Dictionary<string, PlayerUIValue> playerUIValues = new Dictionary<string, PlayerUIValue>();

        void Awake() {
            canvas = GetComponent<Canvas>();

            PlayerUIValue[] values = GetComponentsInChildren<PlayerUIValue>();
            foreach (PlayerUIValue playerUIValue in values) {
                // Dictionary.Add throws on a duplicate key, so two PlayerUIValue children with the
                // same GoodieBagKey make Awake fail.
                playerUIValues.Add(playerUIValue.GoodieBagKey, playerUIValue);
            }

            selectedItemUI = GetComponentInChildren<SelectedItemUI>();
        }

        public void Init(Camera camera) {
            canvas.worldCamera = camera;
        }

        public void SetValue(string key, int value) {
            // Keys with no matching display are ignored.
            if (playerUIValues.ContainsKey(key)) {
                playerUIValues[key].SetValue(value);
            }
        }
        public void SetSelectedItem(InventoryItem item) {
            selectedItemUI.ShowItem(item);
        }

        public void ClearSelectedItem() {
            selectedItemUI.Clear();
        }
    }
}
