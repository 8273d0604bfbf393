// Stand-in for the engine's scene loading: the request is kept for the host, which builds the
// named scene at the end of the frame.
namespace UnityEngine
{
    public class AsyncOperation
    {
        public bool isDone;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.RequestedScene = sceneName;
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            Engine.RequestedScene = sceneName;
            return new AsyncOperation();
        }
    }
}
