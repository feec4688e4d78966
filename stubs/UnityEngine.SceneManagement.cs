// Stand-in for Unity's scene manager (UnityEngine.SceneManagement). Loading a scene destroys every
// object that DontDestroyOnLoad did not keep, then sceneLoaded lets the host build the new scene.
using System;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex { get; internal set; }
		public string name { get; internal set; }
	}

	public enum LoadSceneMode { Single }

	public static class SceneManager
	{
		/// <summary>The build settings' scene list, by build index; the host sets it.</summary>
		public static string[] scenesInBuild = { };

		static Scene active;

		public static event Action<Scene, LoadSceneMode> sceneLoaded;

		public static Scene GetActiveScene() => active;

		public static void LoadScene(string sceneName)
		{
			LoadScene(Array.IndexOf(scenesInBuild, sceneName));
		}

		public static void LoadScene(int sceneBuildIndex)
		{
			Engine.Unload();
			active = new Scene { buildIndex = sceneBuildIndex, name = scenesInBuild[sceneBuildIndex] };
			sceneLoaded?.Invoke(active, LoadSceneMode.Single);
		}
	}
}
