// Stand-in for Unity's UnityEngine.SceneManagement: a load takes effect at the end of the frame,
// from the build list that the host registers with Host.Boot. It is not Unity.
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public static class SceneManager
    {
        internal static Scene active;
        internal static AsyncOperation pending;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(int sceneBuildIndex) => pending = new AsyncOperation { buildIndex = sceneBuildIndex };

        public static void LoadScene(string sceneName) => LoadSceneAsync(sceneName);

        public static AsyncOperation LoadSceneAsync(string sceneName) =>
            pending = new AsyncOperation { buildIndex = Array.FindIndex(Host.buildList, scene => scene.name == sceneName) };
    }
}
