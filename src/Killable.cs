namespace Platypus
{
    using UnityEngine;

    /// <summary>
    /// A component whose GameObject will be destroyed lazily, by being deactivated when
    /// triggered by another component.
    /// Works in conjunction with an Animator that has an 'IsDead' trigger parameter.
    /// To use this component:
    /// 1: Add an Animator with an 'IsDead' trigger parameter that starts the
    ///     death animation - ie an explosion or collapse.
    /// 2: Call StartKill to fire the 'IsDead' trigger and mark the object as dead.
    /// 3: Call EndKill, for example when the death animation completes, to deactivate
    ///     the object.
    /// </summary>
    public class Killable : MonoBehaviour
    {
        /// <summary>
        /// The Animator to use during the kill process.
        /// </summary>
        private Animator animator;

        /// <summary>
        /// A switch to block multiple kills. Because objects get
        /// deactivated lazily, sometimes they can be collided with twice before
        /// being deactivated. This prevents a second kill event.
        /// </summary>
        private bool isDead;

        /// <summary>
        /// Gets a value indicating whether this <see cref="Platypus.Killable"/> is dead.
        /// </summary>
        /// <value><c>true</c> if is dead; otherwise, <c>false</c>.</value>
        public bool IsDead
        {
            get
            {
                return isDead;
            }
        }

        /// <summary>
        /// Initialise the object, getting components.
        /// </summary>
        private void Start()
        {
            // The Animator is looked up only here, so StartKill must not run before Start has run.
            animator = GetComponent<Animator>();
        }

        /// <summary>
        /// Call this to start the kill process.
        /// </summary>
        public void StartKill()
        {
            // A second call does nothing, so the death animation is not restarted.
            if (isDead)
            {
                return;
            }
            animator.SetTrigger("IsDead");
            isDead = true;
        }

        /// <summary>
        /// Call this to end the kill process.
        /// </summary>
        public void EndKill()
        {
            // Deactivating keeps the component's state, so isDead stays true if the object is
            // later reactivated.
            gameObject.SetActive(false);
        }
    }
}
