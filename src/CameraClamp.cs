using UnityEngine;

namespace Platypus {
    public class CameraClamp : MonoBehaviour {
        /// <summary>
        /// The bounds of the play area the camera shows.
        /// </summary>
        public Bounds ViewBounds;
    }
}
