using UnityEngine;

namespace Platypus {
    /// <summary>
    /// Walks in the facing direction and turns around when it hits a wall or reaches a ledge.
    /// </summary>
    [RequireComponent(typeof(Facing))]
    [RequireComponent(typeof(EntityActions))]
    public class Patroller : MonoBehaviour {

        private Facing facing;
        private EntityActions entityActions;
        private EdgeDetector edgeDetector;
        private LedgeDetector ledgeDetector;

        public bool UseEdgeDetector = true;
        public bool UseLedgeDetector = true;

        void Awake() {
            facing = GetComponent<Facing>();
            entityActions = GetComponent<EntityActions>();
            edgeDetector = GetComponent<EdgeDetector>();
            ledgeDetector = GetComponent<LedgeDetector>();
        }

        void FixedUpdate() {
            // Each detector is read only when its flag is set, but when a flag is set its
            // component must exist. A wall and a ledge in the same step turn it once.
            if ((UseEdgeDetector && edgeDetector.IsTouching) || (UseLedgeDetector && ledgeDetector.IsOnLedge)) {
                facing.TurnAround();
            }

            if (facing.FacingRight) {
                entityActions.MoveRight = true;
                entityActions.MoveLeft = false;
            } else {
                entityActions.MoveLeft = true;
                entityActions.MoveRight = false;
            }
        }
    }
}
