using UnityEngine;
using UnityEngine.UI;

namespace Platypus {
    [RequireComponent(typeof(Image))]
    public class SelectedItemUI : MonoBehaviour {
        private Image image;

        void Awake() {
            image = GetComponent<Image>();
        }

        public void ShowItem(InventoryItem item) {
            image.sprite = item.Icon;
        }

        public void Clear() {
            image.sprite = null;
        }
    }
}
