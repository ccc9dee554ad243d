namespace Platypus
{
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// Puts forces to be applied next frame into a queue.
    /// To get the starting velocity, take the highest value.
    /// </summary>
    [RequireComponent(typeof(Collider2D))]
    public class Knockback : MonoBehaviour
    {
        /// <summary>
        /// The collider on this object.
        /// </summary>
        private Collider2D collider;

        /// <summary>
        /// List of velocities to apply next update.
        /// </summary>
        private List<Vector2> forces = new List<Vector2>();

        /// <summary>
        /// Gets the collider on this object.
        /// </summary>
        private void Awake()
        {
            collider = GetComponent<Collider2D>();
        }

        /// <summary>
        /// Add the knockback as a force to be applied next update.
        /// </summary>
        /// <param name='source'>
        /// The position the knockback comes from.
        /// </param>
        /// <param name='magnitude'>
        /// The strength of the knockback.
        /// </param>
        public void Add(Vector2 source, float magnitude)
        {
            Vector2 centre = collider.bounds.center;
            // The direction points from the source towards this collider's centre, away from the
            // hit. If the source is at the centre, normalized gives zero and only the jitter
            // remains.
            Vector2 direction = (centre - source).normalized;
            // The jitter is added after normalizing, so the length is no longer exactly 1. For
            // example, (0,1) with jitter 0.05 and magnitude 10 gives a force of (0.5,10).
            direction.x += Random.Range(-0.1f, 0.1f);
            Vector2 force = direction * magnitude;
            forces.Add(force);
        }

        public int Count
        {
            get
            {
                return forces.Count;
            }
        }

        /// <summary>
        /// Gets the force and direction of the highest force.
        /// </summary>
        /// <returns>The force and direction.</returns>
        public Vector2 Max()
        {
            // At least one force must be queued. Check Count first, because an empty list throws
            // here.
            Vector2 result = forces[0];
            for (int i = 1; i < forces.Count; i++)
            {
                // Squared lengths order the same as lengths without a square root. On a tie the
                // earlier force is kept.
                if (forces[i].sqrMagnitude > result.sqrMagnitude)
                {
                    result = forces[i];
                }
            }

            // Every other queued force is discarded, so each call consumes the whole queue.
            forces.Clear();
            return result;
        }
    }
}
