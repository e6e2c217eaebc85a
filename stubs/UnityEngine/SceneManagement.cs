// Stand-in for the Unity engine's scene management: a scene is a root object with the component the host registered.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		readonly int handle;

		internal Scene(int handle)
		{
			this.handle = handle;
		}

		public string name
		{
			get
			{
				string n;
				return Engine.sceneNames.TryGetValue(handle, out n) ? n : null;
			}
		}

		public GameObject[] GetRootGameObjects()
		{
			return new List<GameObject>(Engine.Roots(handle, false)).ToArray();
		}
	}

	public static class SceneManager
	{
		/// <summary>
		/// Done at the start of the next frame (EngineHost.Step), as in the engine.
		/// </summary>
		public static void LoadScene(string sceneName)
		{
			Engine.LoadScene(sceneName);
		}

		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			return Engine.LoadScene(sceneName);
		}
	}
}
