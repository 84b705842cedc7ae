// Stand-in for Unity's scene manager (UnityEngine.SceneManagement): records the scene asked for and
// unloads the current one at the end of the frame (see Player).
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Player.LoadScene(sceneName); }
	}
}
