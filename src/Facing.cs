using UnityEngine;

namespace Platypus {
    public class Facing : MonoBehaviour {
        public bool FacingRight = true;

        public void TurnAround() {
            FacingRight = !FacingRight;
            // The x scale flips too, so that sensors and meters on the children mirror.
            Vector3 scale = transform.localScale;
            scale.x = -scale.x;
            transform.localScale = scale;
        }
    }
}
