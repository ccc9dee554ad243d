/*
 * Puts itself into the inventory of the first entering collider that has an Inventory. It then
 * hides itself and reparents under that collider, so it travels with its holder.
 */
using UnityEngine;

namespace Platypus {
    [RequireComponent(typeof(Collider2D))]
    public class InventoryItem : MonoBehaviour {
        public Sprite Icon;

        private bool alreadyPickedUp;

        void OnTriggerEnter2D(Collider2D collider) {
            var inventory = collider.GetComponent<Inventory>();
            if (inventory != null && !alreadyPickedUp) {
                this.gameObject.SetActive(false);
                inventory.AddItem(this);
                alreadyPickedUp = true;

                this.transform.SetParent(collider.transform);
            }
        }
    }
}
