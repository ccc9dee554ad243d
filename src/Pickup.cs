/*
 * Adds Amount to the first GoodieBag whose Key matches. The search covers the entering collider's
 * object and its parents. If DestroyOnPickup is set, the pickup then destroys itself.
 */
using UnityEngine;

namespace Platypus {
    [RequireComponent(typeof(Collider2D))]
    public class Pickup : MonoBehaviour {
        public string Key = "Coin";
        public int Amount = 1;
        public bool DestroyOnPickup = true;

        private bool alreadyPickedUp;

        void OnTriggerEnter2D(Collider2D collider) {
            GoodieBag[] goodieBags = collider.gameObject.GetComponentsInParent<GoodieBag>();
            foreach (GoodieBag goodieBag in goodieBags) {
                // Once alreadyPickedUp is set, later bags in the loop and later triggers are
                // skipped. That matters because Destroy only takes effect at the end of the frame.
                if (goodieBag != null && goodieBag.Key == Key && !alreadyPickedUp) {
                    goodieBag.Add(Amount);
                    alreadyPickedUp = true;

                    if (DestroyOnPickup) {
                        GameObject.Destroy(this.gameObject);
                    }
                }
            }
        }
    }
}
