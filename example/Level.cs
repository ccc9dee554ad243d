using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace Platypus.Example {
    /// <summary>
    /// Builds what the game's Unity scenes would hold, as the engine's host: the supervisor with
    /// two characters, their cameras and UI, and the scenes Meadow and Castle. Portals make a loop:
    /// Meadow West, Cave Entry (a coin), Meadow East, Castle Gate (a key), back to Meadow West.
    /// </summary>
    public static class Level {
        public const int GroundLayer = 8;

        public static void Start(string prefsFile, string[] pads) {
            Host.Reset(prefsFile);
            Host.Joysticks = pads;
            Host.SceneBuilder = BuildScene;
            Host.Build(BuildSupervisor);
            Host.Load("Meadow");
        }

        /// <summary>
        /// Runs one frame from a typed line and returns what the screen shows after it.
        /// </summary>
        public static string Frame(string line) {
            var held = new List<KeyCode>();
            var axes = new Dictionary<string, float>();
            foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
                string[] axis = word.Split('=');
                KeyCode key;
                if (axis.Length == 2) {
                    axes[axis[0]] = float.Parse(axis[1], CultureInfo.InvariantCulture);
                } else if (Enum.TryParse(word, out key)) {
                    held.Add(key);
                } else {
                    Console.WriteLine("No such key: " + word);
                }
            }
            Host.Frame(held, axes);
            return Screen();
        }

        private static string Screen() {
            var screen = new StringBuilder();
            foreach (Player player in GameSupervisor.GetInstance().GetComponent<PlayerSupervisor>().GetActivePlayers()) {
                Bounds areaBounds = player.GetComponent<RaycastEntity>().areaBounds;
                PlayArea area = Array.Find(UnityEngine.Object.FindObjectsOfType<PlayArea>(), a => a.Bounds.Equals(areaBounds));
                EntityActions actions = player.GetComponent<EntityActions>();
                Sprite icon = player.PlayerUI.GetComponentInChildren<Image>().sprite;
                Camera camera = Array.Find(UnityEngine.Object.FindObjectsOfType<PlayerCamera>(), c => c.Player == player).Camera;
                screen.AppendLine(player.PlayerName + " in " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name + "/"
                    + (area ? area.name : "?") + " at " + (Vector2) player.transform.position
                    + ": move " + actions.Movement + (actions.JumpStart ? " jump" : "") + (actions.JumpEnd ? " jump-end" : "")
                    + (actions.Duck ? " duck" : "") + (actions.Use ? " use" : "") + (actions.Run ? " run" : "")
                    + (actions.GroundPound ? " ground-pound" : "")
                    + "; UI Coin " + player.PlayerUI.GetComponentInChildren<Text>().text + ", item " + (icon ? icon.name : "none")
                    + "; camera " + camera.rect + " " + camera.backgroundColor);
            }
            foreach (Patroller patroller in UnityEngine.Object.FindObjectsOfType<Patroller>()) {
                EntityActions actions = patroller.GetComponent<EntityActions>();
                screen.AppendLine(patroller.name + " facing " + (patroller.GetComponent<Facing>().FacingRight ? "right" : "left")
                    + ", moving " + (actions.MoveRight ? "right" : actions.MoveLeft ? "left" : "nowhere"));
            }
            return screen.ToString();
        }

        private static void BuildSupervisor() {
            GameObject ui = BuildPlayerUI();
            var supervisor = new GameObject("GameSupervisor");
            supervisor.AddComponent<PlayerSupervisor>().Characters = new List<Player> {
                BuildCharacter("Alice", "West", ui, supervisor), BuildCharacter("Bob", "East", ui, supervisor)
            };
            supervisor.AddComponent<InputSupervisor>();
            supervisor.AddComponent<GameSupervisor>();
        }

        private static Player BuildCharacter(string name, string startPortal, GameObject ui, GameObject supervisor) {
            GameObject character = Box(name, 0, 0, 1, 2);
            var player = character.AddComponent<Player>();
            player.PlayerName = name;
            player.PlayerUIPrefab = ui;
            player.StartScene = "Meadow";
            player.StartArea = "Meadow";
            player.StartPortal = startPortal;
            character.AddComponent<PlayerInput>();
            character.AddComponent<EntityActions>();
            character.AddComponent<Inventory>();
            character.AddComponent<PlayerProfile>().goodieBags.Add(character.AddComponent<GoodieBag>());
            character.AddComponent<RaycastEntity>();
            character.AddComponent<Facing>();

            var view = new GameObject(name + " camera");
            view.transform.SetParent(supervisor.transform);
            view.transform.position = new Vector3(0, 0, -10);
            view.AddComponent<Camera>();
            view.AddComponent<CameraClamp>();
            view.AddComponent<PlayerCamera>().Player = player;
            return player;
        }

        private static GameObject BuildPlayerUI() {
            GameObject ui = Host.Prefab("PlayerUI");
            ui.AddComponent<Canvas>();
            ui.AddComponent<PlayerUI>();
            GameObject coins = Child(ui, "Coins", 0, 0);
            coins.AddComponent<Text>();
            coins.AddComponent<PlayerUIValue>().GoodieBagKey = "Coin";
            GameObject selectedItem = Child(ui, "SelectedItem", 0, 0);
            selectedItem.AddComponent<Image>();
            selectedItem.AddComponent<SelectedItemUI>();
            return ui;
        }

        private static void BuildScene(string scene) {
            if (scene == "Meadow") {
                Area("Meadow", 0, Portal("West", -15, null, "Cave", "Entry"), Portal("East", 15, "Castle", "Hall", "Gate"));
                Area("Cave", 100, Portal("Entry", 100, null, "Meadow", "East")).BackgroundColor = new Color(0.2f, 0.2f, 0.25f);
                Trigger("Coin", 100).AddComponent<Pickup>();
                Box("Ground", 0, -1, 40, 1).layer = GroundLayer;
                Box("Wall", 8, 1, 1, 3).layer = GroundLayer;
                Box("Platform", -8, 3, 4, 1).layer = GroundLayer;
                Patroller("Guard", 7, 0);
                Patroller("Sentry", -6.3f, 4);
            } else {
                Area("Hall", 0, Portal("Gate", 0, "Meadow", "Meadow", "West")).BackgroundColor = new Color(0.5f, 0.3f, 0.3f);
                Trigger("Key", 0).AddComponent<InventoryItem>().Icon = new Sprite { name = "key-icon (blank placeholder)" };
            }
        }

        private static PlayArea Area(string name, float x, params Portal[] portals) {
            var playArea = Box(name, x, 0, 40, 20).AddComponent<PlayArea>();
            playArea.Portals = new List<Portal>(portals);
            return playArea;
        }

        private static Portal Portal(string name, float x, string toScene, string toArea, string toPortal) {
            var portal = Trigger(name, x).AddComponent<Portal>();
            portal.ToScene = toScene;
            portal.ToPlayArea = toArea;
            portal.ToPortal = toPortal;
            return portal;
        }

        // Portals, coins and items stand on the ground at x, where a player arriving touches them.
        private static GameObject Trigger(string name, float x) {
            GameObject gameObject = Box(name, x, 0, 1, 1);
            gameObject.GetComponent<BoxCollider2D>().isTrigger = true;
            return gameObject;
        }

        /// <summary>
        /// A patroller facing right, with its wall sensor ahead, ground sensor below and ledge
        /// sensor ahead and below.
        /// </summary>
        public static Facing Patroller(string name, float x, float y) {
            var entity = new GameObject(name);
            entity.transform.position = new Vector3(x, y, 0);
            Facing facing = entity.AddComponent<Facing>();
            entity.AddComponent<EntityActions>();
            var edgeDetector = entity.AddComponent<EdgeDetector>();
            edgeDetector.Sensor = Child(entity, "WallSensor", 0.6f, 0).transform;
            edgeDetector.detectMask = 1 << GroundLayer;
            var groundDetector = entity.AddComponent<GroundDetector>();
            groundDetector.Sensor = Child(entity, "GroundSensor", 0, -0.5f).transform;
            groundDetector.detectMask = 1 << GroundLayer;
            var ledgeDetector = entity.AddComponent<LedgeDetector>();
            ledgeDetector.Sensor = Child(entity, "LedgeSensor", 0.6f, -0.5f).transform;
            ledgeDetector.detectMask = 1 << GroundLayer;
            entity.AddComponent<Patroller>();
            return facing;
        }

        public static GameObject Box(string name, float x, float y, float width, float height) {
            var gameObject = new GameObject(name);
            gameObject.transform.position = new Vector3(x, y, 0);
            gameObject.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
            return gameObject;
        }

        private static GameObject Child(GameObject parent, string name, float x, float y) {
            var child = new GameObject(name);
            child.transform.SetParent(parent.transform);
            child.transform.localPosition = new Vector3(x, y, 0);
            return child;
        }
    }
}
