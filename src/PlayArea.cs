/*
 * Marks a scene region with its BoxCollider2D, captures the collider's bounds once in Awake, and
 * finds its portals by GameObject name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Platypus {
    [RequireComponent(typeof(BoxCollider2D))]
    public class PlayArea : MonoBehaviour {
        public List<Portal> Portals;
        /// <summary>
        /// Colour components run from 0 to 1, so the 0-255 values are scaled down.
        /// </summary>
        public Color BackgroundColor = new Color(122f / 255f, 164f / 255f, 203f / 255f);

        private Bounds areaBounds;

        void Awake() {
            BoxCollider2D collider = GetComponent<BoxCollider2D>();
            areaBounds = collider.bounds;
        }

        /// <summary>
        /// Returns the bounds captured at Awake, so moving or resizing the collider afterwards is
        /// not reflected here, while the gizmo reads the collider live.
        /// </summary>
        public Bounds Bounds {
            get { return areaBounds; }
        }

        public Portal GetPortal(String portalName) {
            // Null entries are skipped, the first portal whose name matches wins, and null is
            // returned when none does.
            return Portals.Find(portal => portal != null && portal.name == portalName);
        }

        void OnDrawGizmos() {
            BoxCollider2D collider = GetComponent<BoxCollider2D>();
            GizmosEx.DrawBounds(collider.bounds, Color.cyan);
        }
    }
}
