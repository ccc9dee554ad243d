using UnityEngine;

namespace Platypus {
    /// <summary>
    /// Reports a wall when something in detectMask overlaps the sensor circle.
    /// </summary>
    public class EdgeDetector : MonoBehaviour {
        public LayerMask detectMask;
        public Transform Sensor;
        public float sensorRadius = 0.2f;

        public bool IsTouching { get; set; }

        void FixedUpdate() {
            IsTouching = Physics2D.OverlapCircle(Sensor.position, sensorRadius, detectMask) != null;
        }
    }
}
