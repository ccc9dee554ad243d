using UnityEngine;

namespace Platypus {
    /// <summary>
    /// Reports ground when something in detectMask overlaps the sensor circle under the feet.
    /// </summary>
    public class GroundDetector : MonoBehaviour {
        public LayerMask detectMask;
        public Transform Sensor;
        public float sensorRadius = 0.2f;

        public bool IsGrounded { get; set; }

        void FixedUpdate() {
            IsGrounded = Physics2D.OverlapCircle(Sensor.position, sensorRadius, detectMask) != null;
        }
    }
}
