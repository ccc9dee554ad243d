/*
 * Each physics step, flags a ledge when the entity is grounded but nothing on detectMask overlaps
 * a circle of sensorRadius around Sensor, so the sensor point hangs over empty space. An entity
 * that is not grounded never reports a ledge.
 */
using UnityEngine;

namespace Platypus {
    public class LedgeDetector : MonoBehaviour {
        public LayerMask detectMask;
        public Transform Sensor;

        private GroundDetector groundDetector;

        public bool IsOnLedge { get; set; }

        public float sensorRadius = 0.2f;


        void Awake() {
            groundDetector = GetComponent<GroundDetector>();
        }

        void FixedUpdate() {
            // GroundDetector must be on the same GameObject, because Awake fetches it without a
            // check.
            if (groundDetector.IsGrounded) {
                IsOnLedge = CheckColliders();
            } else {
                IsOnLedge = false;
            }
        }

        private bool CheckColliders() {
            var collider = Physics2D.OverlapCircle(Sensor.position, sensorRadius, detectMask);
            return collider == null;
        }
    }
}
