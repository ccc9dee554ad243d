// Stand-in for the Unity engine's SceneManager: one scene at a time, built by the host.
using System;

namespace UnityEngine.SceneManagement {
    public struct Scene {
        public string name { get; internal set; }
    }

    public enum LoadSceneMode {
        Single
    }

    public static class SceneManager {
        private static Scene active;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() {
            return active;
        }

        // Done at the end of the frame: every object not kept is dropped and the host builds the scene.
        public static void LoadScene(string sceneName) {
            Host.pendingScene = sceneName;
        }

        internal static void Loading(string sceneName) {
            active.name = sceneName;
        }

        internal static void Loaded() {
            if (sceneLoaded != null) {
                sceneLoaded(active, LoadSceneMode.Single);
            }
        }

        internal static void Reset() {
            active = new Scene();
            sceneLoaded = null;
        }
    }
}
