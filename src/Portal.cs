using System;
using UnityEngine;

namespace Platypus {
    /// <summary>
    /// Sends the activating player, through GameSupervisor, to ToPortal in ToPlayArea of ToScene.
    /// PlayArea.GetPortal finds portals by name, so a portal can also serve as a destination. In
    /// the editor it draws a line and a sphere toward its destination when that area and portal are
    /// present.
    /// </summary>
    public class Portal : UsableActivated {
        public String ToScene;
        public String ToPlayArea;
        public String ToPortal;

        public override void Activate(GameObject player) {
            GameSupervisor.GetInstance().MovePlayerToPortal(player.GetComponent<Player>(), ToScene, ToPlayArea, ToPortal);
        }

        void OnDrawGizmos() {
            // FindObjectsOfType returns only active objects, so the gizmo appears only when the
            // destination area is active in a loaded scene.
            PlayArea[] areas = FindObjectsOfType<PlayArea>();

            foreach (PlayArea playArea in areas) {
                if (playArea.name == ToPlayArea) {
                    Portal dest = playArea.GetPortal(ToPortal);
                    if (dest != null) {
                        // The line and the destination sphere are drawn in translucent yellow.
                        Gizmos.color = new Color(1f, 0.92f, 0.016f, 0.4f);
                        Gizmos.DrawLine(this.gameObject.transform.position, dest.transform.position);
                        Gizmos.DrawSphere(dest.transform.position, 0.65f);
                    }
                }
            }
        }
    }
}
