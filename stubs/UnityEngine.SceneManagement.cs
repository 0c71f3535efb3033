// Stand-in for Unity's scene manager (UnityEngine.SceneManagement). A load waits until the current click
// or frame ends; the host in example/ then builds the scene from its table of the build's scenes.
using System;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>The build's scene names; the build index is the place in this list.</summary>
        internal static string[] scenesInBuild = new string[0];
        internal static string activeScene;
        /// <summary>The scene asked for, loaded by the host when the click or frame ends.</summary>
        internal static string pendingLoad;

        public static Scene GetActiveScene()
        {
            return new Scene { name = activeScene, buildIndex = Array.IndexOf(scenesInBuild, activeScene) };
        }

        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            pendingLoad = sceneName;
        }

        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode = LoadSceneMode.Single)
        {
            pendingLoad = scenesInBuild[sceneBuildIndex];
        }
    }
}
