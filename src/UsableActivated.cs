using UnityEngine;

namespace Platypus {
    /// <summary>
    /// Something an entity uses by touching it and pressing Use, such as a Portal.
    /// </summary>
    [RequireComponent(typeof(Collider2D))]
    public abstract class UsableActivated : MonoBehaviour {
        public abstract void Activate(GameObject player);

        void OnTriggerStay2D(Collider2D collider) {
            EntityActions actions = collider.GetComponent<EntityActions>();
            if (actions != null && actions.Use) {
                Activate(collider.gameObject);
            }
        }
    }
}
