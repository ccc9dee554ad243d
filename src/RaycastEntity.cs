using UnityEngine;

namespace Platypus {
    public class RaycastEntity : MonoBehaviour {
        /// <summary>
        /// The bounds of the play area the entity is in.
        /// </summary>
        public Bounds areaBounds;
    }
}
