using System.Collections.Generic;
using UnityEngine;

namespace managers
{
	/// <summary>
	/// Background music and sound effects from the music bundle, at the volumes MySaveProxy keeps
	/// (0 to 100). Sources sit on one object kept across scenes.
	/// </summary>
	public class SoundProxy
	{
		public Dictionary<string, AudioSource> bgmDict = new Dictionary<string, AudioSource>();
		private GameObject root;
		private AudioSource soundSource;

		public SoundProxy()
		{

		}

		public void Init()
		{
			// Init runs at every login; the object outlives it.
			if (root != null) return;
			root = new GameObject("sound");
			Object.DontDestroyOnLoad(root);
			soundSource = root.AddComponent<AudioSource>();
		}

		/// <summary>
		/// Loops the named track and stops the others; a track already playing is not restarted.
		/// </summary>
		public void ShowBgm(string name)
		{
			foreach (KeyValuePair<string, AudioSource> item in bgmDict)
			{
				if (item.Key != name)
					item.Value.Stop();
			}
			AudioSource source;
			if (!bgmDict.TryGetValue(name, out source))
			{
				source = root.AddComponent<AudioSource>();
				source.clip = LoadClip(name);
				source.loop = true;
				bgmDict[name] = source;
			}
			source.volume = Proxies.save.musicVolume / 100f;
			if (!source.isPlaying)
				source.Play();
		}

		public void ShowSound(string name)
		{
			// Sounds start once Init has run at login, with the player's saved volume.
			if (root == null) return;
			soundSource.volume = Proxies.save.soundVolume / 100f;
			soundSource.PlayOneShot(LoadClip(name));
		}

		public void Clear()
		{
			Clear(new List<string>(bgmDict.Keys).ToArray());
		}

		/// <summary>
		/// Stops the named tracks and drops their sources.
		/// </summary>
		public void Clear(params string[] names)
		{
			foreach (string name in names)
			{
				AudioSource source;
				if (bgmDict.TryGetValue(name, out source))
				{
					Object.Destroy(source);
					bgmDict.Remove(name);
				}
			}
		}

		private AudioClip LoadClip(string name)
		{
			return Proxies.res.GetAb(ABNAME.MUSIC).LoadAsset<AudioClip>(name);
		}
	}
}
