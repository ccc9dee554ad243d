/*
 * Holds a player's name, start location names and input device, creates the player's UI from a
 * prefab, and relocates the player to a named portal in a play area.
 */
using System;
using UnityEngine;

namespace Platypus {
    public class Player : MonoBehaviour {
        public string PlayerName;
        public GameObject PlayerUIPrefab;
        public String StartScene;
        public String StartArea;
        public String StartPortal;

        private PlayerUI playerUI;
        public InputDevice inputDevice;


        public PlayerUI PlayerUI {
            get { return playerUI; }
        }

        public void InitUI(Camera camera) {
            if (PlayerUIPrefab != null) {
                // PlayerUI stays null when no prefab is set, and the callers in Inventory and
                // PlayerProfile check for that.
                this.playerUI = GameObject.Instantiate(PlayerUIPrefab).GetComponent<PlayerUI>();
                playerUI.Init(camera);
            }
        }

        public void MoveToPlayArea(PlayArea playArea, string portalName) {
            Portal portal = playArea.GetPortal(portalName);
            // An unknown portal name only logs a message, and the player stays where it was.
            if (portal == null) {
                Debug.Log("Attempted to move a player to an invalid portal: " + playArea.name + ", " + portalName);
                return;
            }
            Vector3 destination = portal.transform.position;
            
            // The object is disabled while it is moved and its RaycastEntity bounds are updated,
            // then enabled again, so OnDisable and OnEnable run on its components around the jump.
            this.gameObject.SetActive(false);
            this.transform.position = destination;

            RaycastEntity raycastEntity = GetComponent<RaycastEntity>();
            if (raycastEntity) {
                raycastEntity.areaBounds = playArea.Bounds;
            }

            this.gameObject.SetActive(true);

            // SendMessage calls OnPlayerMove on every component of this GameObject that defines
            // it, passing the area's name.
            this.SendMessage("OnPlayerMove", playArea.name);
        }
    }
}
