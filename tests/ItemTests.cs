/*
 * Checks Inventory selection and lookup by name directly. It also checks Pickup against two
 * GoodieBag components on one player, through frames of box overlap.
 */
using Platypus.Example;
using UnityEngine;
using Xunit;

namespace Platypus.Tests {
    public class ItemTests : World {
        [Fact]
        public void InventoryWrapsBothWaysAndMatchesByNamePrefix() {
            var holder = new GameObject("player");
            holder.AddComponent<Player>();
            var inventory = holder.AddComponent<Inventory>();
            inventory.AddItem(new GameObject("Gem").AddComponent<InventoryItem>());
            inventory.AddItem(new GameObject("KeyRed").AddComponent<InventoryItem>());
            // The last item added is the one selected, at index 1.
            Assert.Equal(1, inventory.SelectedIndex);

            // From index 1 with two items, next wraps to 0 and previous wraps back to 1.
            inventory.SelectNext();
            Assert.Equal(0, inventory.SelectedIndex);
            inventory.SelectPrevious();
            Assert.Equal(1, inventory.SelectedIndex);

            // "Key" finds "KeyRed" by its name prefix. After that item is removed, the selection
            // falls to the one item left, at 0.
            Assert.True(inventory.ContainsItem("Key"));
            Assert.False(inventory.ContainsItem("Coin"));
            inventory.RemoveItem("Key");
            Assert.False(inventory.ContainsItem("Key"));
            Assert.Equal(0, inventory.SelectedIndex);
        }

        [Fact]
        public void PickupFillsOneMatchingBagOnce() {
            GameObject player = Level.Box("player", 0, 0, 1, 1);
            var first = player.AddComponent<GoodieBag>();
            var second = player.AddComponent<GoodieBag>();
            GameObject coin = Level.Box("coin", 0, 0, 1, 1);
            coin.GetComponent<BoxCollider2D>().isTrigger = true;
            coin.AddComponent<Pickup>().DestroyOnPickup = false;

            // The player overlaps the coin, moves 5 units away, then comes back, so the coin is
            // touched twice. Only the first bag is expected to fill, and only once. The coin stays
            // because DestroyOnPickup is off.
            Frames(1);
            player.transform.position = new Vector3(5, 0, 0);
            Frames(1);
            player.transform.position = new Vector3(0, 0, 0);
            Frames(1);

            Assert.Equal(1, first.Count);
            Assert.Equal(0, second.Count);
        }
    }
}
