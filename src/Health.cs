/*
 * Tracks a hit-point total that starts at MaxHealth and drops with each accepted hit. A hit is
 * ignored if it arrives within InvincibilityDuration seconds of the last accepted one. Each
 * accepted hit rescales MeterLevel to the remaining fraction, raises the animator's IsHurt flag,
 * and calls Killable.StartKill when health reaches zero or below. Every frame, Update clears
 * IsHurt once a frame has passed since the hit and keeps the meter's x scale mirrored to the
 * Facing direction.
 */
using UnityEngine;

namespace Platypus {
    public class Health : MonoBehaviour {
        public GameObject Meter;
        public Transform MeterLevel;
        public float MaxHealth = 100f;
        public float InvincibilityDuration = 0.25f; // how long we're invincible after damage
        public bool UpdateAnimations = true;

        private Killable killable;
        private Animator animator;
        private Facing facing;
        private float health;
        private float lastDamage;

        void Awake() {
            animator = GetComponent<Animator>();
            facing = GetComponent<Facing>();
        }

        public float Value {
            get { return health; }
        }

        void Start() {
            health = MaxHealth;
            killable = GetComponent<Killable>();
        }

        void Update() {
            if (UpdateAnimations) {
                // IsHurt is cleared once more than one frame's deltaTime has passed since the hit,
                // so the flag stays raised for about a single frame.
                if (animator.GetBool("IsHurt") && Time.time - lastDamage > Time.deltaTime) {
                    animator.SetBool("IsHurt", false);
                }
            }

            MaintainMeterDirection();
        }

        public void MaintainMeterDirection() {
            if (facing != null) {
                bool entityIsFacingRight = facing.FacingRight;
                // A negative x scale counts as the meter facing right, and the meter is flipped
                // whenever that disagrees with the entity's facing.
                bool meterIsFacingRight = Meter.transform.localScale.x < 0;

                if (!entityIsFacingRight && meterIsFacingRight) {
                    FlipMeter();
                } else if (entityIsFacingRight && !meterIsFacingRight) {
                    FlipMeter();
                }
            }
        }

        public void FlipMeter() {
            Vector3 meterScale = Meter.transform.localScale;
            meterScale.x = -meterScale.x;
            Meter.transform.localScale = meterScale;
        }

        public void ApplyDamage(float damage) {
            // With a duration of 0.25, a hit at 1.0s is taken, a hit at 1.2s is dropped entirely
            // and does not restart the window, and a hit at 1.3s is taken.
            if (Time.time - lastDamage > InvincibilityDuration) {
                lastDamage = Time.time;

                health = health - damage;
                SetMeterLevel();
                SetAnimations();

                // Further hits after death call StartKill again, since health is never clamped;
                // Killable kills only once.
                if (health <= 0 && killable != null) {
                    killable.StartKill();
                }
            }
        }

        private void SetMeterLevel() {
            if (MeterLevel != null) {
                if (health <= 0) {
                    // Health below zero would give a negative width and mirror the bar, so it is
                    // pinned to 0; health 40 of 100 gives an x scale of 0.4.
                    MeterLevel.localScale = new Vector2(0, 1);
                } else {
                    MeterLevel.localScale = new Vector2(health / MaxHealth, 1);
                }
            }
        }

        private void SetAnimations() {
            if (UpdateAnimations) {
                if (animator != null) {
                    animator.SetBool("IsHurt", true);
                }
            }
        }

        public void HideMeter() {
            Meter.SetActive(false);
        }
    }
}
