/*
 * Every frame, turns the assigned InputDevice's state into EntityActions values, and zeroes all of
 * them while the entity is stunned. Device must be set before the first Update.
 */
using UnityEngine;

namespace Platypus {
    [RequireComponent(typeof(EntityActions))]
    public class PlayerInput : MonoBehaviour {
        private const float deadZone = 0.2f; // stick drift hack

        public InputDevice Device;

        private EntityActions actions;
        private Stunnable stunnable;

        void Start() {
            actions = GetComponent<EntityActions>();
            stunnable = GetComponent<Stunnable>();
        }

        void Update() {
            if (stunnable != null && stunnable.IsStunned) {
                // Clearing, rather than just returning, keeps the flags from the last unstunned
                // frame from staying set.
                ClearAll();
                return;
            }

            float horizontal = Device.GetHorizontalAxis();
            float vertical = Device.GetVerticalAxis();
            var direction = ApplyDeadzone(horizontal, vertical);

            actions.Movement = direction;
            actions.JumpStart = Device.GetJumpDown();
            actions.JumpEnd = Device.GetJumpUp();
            // Pushing the stick down past the dead zone also counts as ducking.
            actions.Duck = Device.GetDuck() || direction.y < 0;
            actions.Use = Device.GetUseDown();
            actions.Run = Device.GetRun();
            actions.GroundPound = Device.GetGroundPoundDown();
        }


        Vector2 ApplyDeadzone(float horizontal, float vertical) {
            var direction = new Vector2(horizontal, vertical);
            // Each axis is cut separately: a reading of (0.15, 0.6) becomes (0, 0.6). Key presses
            // give ±1 and always pass.
            if (Mathf.Abs(direction.x) < deadZone) {
                direction.x = 0;
            }
            if (Mathf.Abs(direction.y) < deadZone) {
                direction.y = 0;
            }
            return direction;
        }

        private void ClearAll() {
            actions.Movement = Vector2.zero;
            actions.JumpStart = false;
            actions.JumpEnd = false;
            actions.Duck = false;
            actions.Use = false;
            actions.Run = false;
            actions.GroundPound = false;
        }
    }
}
