using UnityEngine;

namespace Platypus {
    /// <summary>
    /// Counts the goodies of one Key, such as "Coin", that an entity has collected.
    /// </summary>
    public class GoodieBag : MonoBehaviour {
        public string Key = "Coin";
        public int Count;

        public void Add(int amount) {
            Count += amount;
        }
    }
}
