/*
 * Keeps an ordered list of picked-up items and a selection index, where -1 means nothing is
 * selected. After every change it pushes the selected item to the owning Player's UI. Selection
 * moves wrap around both ends. Lookup and removal match items by name prefix.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Platypus {
    [RequireComponent(typeof(Player))]
    public class Inventory : MonoBehaviour {
        public List<InventoryItem> Items = new List<InventoryItem>();
        public int SelectedIndex = -1;
        public bool AutoSelectLatest = true;

        public void AddItem(InventoryItem item) {
            Items.Add(item);
            if (AutoSelectLatest) {
                SelectedIndex = Items.Count - 1;
            }
            UpdateUI();
        }

        public void SelectNext() {
            // Steps forward and wraps: with 3 items, index 2 goes to 0, and with no items the
            // index becomes -1.
            if (SelectedIndex + 1 < Items.Count) {
                SelectedIndex++;
            } else if (Items.Count > 0) {
                SelectedIndex = 0;
            } else {
                SelectedIndex = -1;
            }
            UpdateUI();
        }

        public void SelectPrevious() {
            // Steps back and wraps: with 3 items, index 0 or -1 goes to 2.
            if (SelectedIndex - 1 >= 0) {
                SelectedIndex--;
            } else if (Items.Count > 0) {
                SelectedIndex = Items.Count - 1;
            } else {
                SelectedIndex = -1;
            }
            UpdateUI();
        }

        private void UpdateUI() {
            PlayerUI playerUI = GetComponent<Player>().PlayerUI;
            if (playerUI != null) {
                // Guards against -1 and against an index left past the end after a removal.
                if (SelectedIndex >= 0 && Items.Count > SelectedIndex) {
                    playerUI.SetSelectedItem(Items[SelectedIndex]);
                } else {
                    playerUI.ClearSelectedItem();
                }
            }
        }

        public bool ContainsItem(String itemName) {
            foreach (InventoryItem item in Items) {
                // The match is by prefix, so "Key" also matches an item named "Key(Clone)"; the
                // first match in list order wins.
                if (item.name.StartsWith(itemName)) {
                    return true;
                }
            }
            return false;
        }

        public void RemoveItem(String itemName) {
            foreach (InventoryItem item in Items) {
                if (item.name.StartsWith(itemName)) {
                    // Returning right after Remove keeps the foreach from continuing over the
                    // changed list. SelectNext then advances from the old index, so the selection
                    // can land on a different item or wrap to 0.
                    Items.Remove(item);
                    SelectNext();
                    return;
                }
            }
        }
    }
}
