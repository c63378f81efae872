// Stand-in for the Unity engine's scene loading: a scene is the code that builds it, registered
// under its name as the build settings would list it.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static Scene activeScene;

        public static void AddScene(string sceneName, Action build)
        {
            scenes[sceneName] = build;
        }

        public static Scene GetActiveScene()
        {
            return activeScene;
        }

        /// <summary>
        /// Drops every object of the current scene and builds the named one anew.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            if (!scenes.ContainsKey(sceneName))
            {
                throw new ArgumentException("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
            }
            Engine.Clear();
            activeScene = new Scene { name = sceneName };
            scenes[sceneName]();
        }
    }
}
