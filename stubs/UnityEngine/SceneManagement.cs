// Stand-in for the Unity engine (not Unity's code): UnityEngine.SceneManagement. A load takes
// effect at the end of the frame; the host's Engine.SceneBuilder builds the scene's objects.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.pendingScene = sceneName;
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation { sceneName = sceneName };
            Engine.sceneOps.Add(op);
            return op;
        }

        public static Scene GetActiveScene()
        {
            return new Scene(Engine.sceneName);
        }
    }

    public struct Scene
    {
        readonly string sceneName;

        internal Scene(string sceneName)
        {
            this.sceneName = sceneName;
        }

        public string name { get { return sceneName; } }
    }
}
