using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Platypus {
    /// <summary>
    /// Joins a player for each device that presses Start, splits the screen between the players'
    /// cameras and moves players to portals, loading the portal's scene first when needed. The
    /// PlayerCameras are children of this object, one for each character.
    /// </summary>
    [RequireComponent(typeof(PlayerSupervisor))]
    public class GameSupervisor : MonoBehaviour {
        private static GameSupervisor instance;

        private PlayerSupervisor playerSupervisor;
        private PlayerCamera[] cameras;
        private Action afterLoad;

        public static GameSupervisor GetInstance() {
            return instance;
        }

        void Awake() {
            instance = this;
            playerSupervisor = GetComponent<PlayerSupervisor>();
            playerSupervisor.GameSupervisor = this;
            cameras = GetComponentsInChildren<PlayerCamera>(true);

            // The players, their cameras and their UI are kept when a scene loads.
            DontDestroyOnLoad(gameObject);
            foreach (Player character in playerSupervisor.Characters) {
                DontDestroyOnLoad(character.gameObject);
            }
            foreach (PlayerCamera playerCamera in cameras) {
                playerCamera.gameObject.SetActive(false);
            }
            SceneManager.sceneLoaded += OnSceneLoaded;
        }

        public void AddPlayer(InputDevice device) {
            Player player = playerSupervisor.AddPlayer(device);
            if (player == null) {
                return;
            }
            PlayerCamera playerCamera = GetCamera(player);
            playerCamera.gameObject.SetActive(true);
            player.InitUI(playerCamera.Camera);
            if (player.PlayerUI != null) {
                DontDestroyOnLoad(player.PlayerUI.gameObject);
            }
            MovePlayerToPortal(player, player.StartScene, player.StartArea, player.StartPortal);
            LayoutCameras();
        }

        public void MovePlayerToPortal(Player player, String scene, String area, String portal) {
            if (!String.IsNullOrEmpty(scene) && scene != SceneManager.GetActiveScene().name) {
                afterLoad = () => MovePlayerToPortal(player, scene, area, portal);
                SceneManager.LoadScene(scene);
                return;
            }
            PlayArea playArea = Array.Find(FindObjectsOfType<PlayArea>(), candidate => candidate.name == area);
            if (playArea == null) {
                Debug.Log("Attempted to move a player to an invalid play area: " + area);
                return;
            }
            player.MoveToPlayArea(playArea, portal);
            GetCamera(player).MoveToPlayArea(playArea, player.transform.position);
        }

        private void OnSceneLoaded(Scene scene, LoadSceneMode mode) {
            if (afterLoad != null) {
                Action move = afterLoad;
                afterLoad = null;
                move();
            }
        }

        private PlayerCamera GetCamera(Player player) {
            return Array.Find(cameras, playerCamera => playerCamera.Player == player);
        }

        private void LayoutCameras() {
            List<Player> players = playerSupervisor.GetActivePlayers();
            if (players.Count == 1) {
                GetCamera(players[0]).SetFullScreen();
            } else if (players.Count == 2) {
                GetCamera(players[0]).SetTop();
                GetCamera(players[1]).SetBottom();
            }
        }
    }
}
