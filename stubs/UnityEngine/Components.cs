// Stand-in for the Unity engine's built-in components (Camera, Canvas, Animator, particles, audio, renderers, 2D colliders) and GL.
namespace UnityEngine
{
	/// <summary>
	/// An orthographic camera over the whole screen.
	/// </summary>
	public sealed class Camera : Component
	{
		public float orthographicSize = 5;

		public int pixelWidth
		{
			get { return Screen.width; }
		}

		public int pixelHeight
		{
			get { return Screen.height; }
		}

		public float aspect
		{
			get { return (float)pixelWidth / pixelHeight; }
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 local = new Vector3(
				(position.x / pixelWidth * 2 - 1) * orthographicSize * aspect,
				(position.y / pixelHeight * 2 - 1) * orthographicSize,
				position.z);
			return transform.position + transform.rotation * local;
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3(
				(local.x / (orthographicSize * aspect) + 1) / 2 * pixelWidth,
				(local.y / orthographicSize + 1) / 2 * pixelHeight,
				local.z);
		}
	}

	public sealed class Canvas : Component
	{
		public bool overrideSorting;
		public float planeDistance = 100;
		public float scaleFactor = 1;
		public int sortingLayerID;
		public int sortingOrder;
		public Camera worldCamera;

		public Rect pixelRect
		{
			get { return new Rect(0, 0, Screen.width, Screen.height); }
		}
	}

	/// <summary>
	/// No clips are loaded, so every state plays for one second.
	/// </summary>
	public sealed class Animator : Component
	{
		const float clipLength = 1;
		string state = "";
		float startTime;

		public void Play(string stateName, int layer, float normalizedTime)
		{
			// The layer argument is ignored in this stub, whereas Unity plays the state on that
			// layer.
			state = stateName;
			startTime = Time.time - normalizedTime * clipLength;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo(state, (Time.time - startTime) / clipLength);
		}
	}

	public struct AnimatorStateInfo
	{
		readonly string name;
		readonly float time;

		internal AnimatorStateInfo(string name, float time)
		{
			this.name = name;
			this.time = time;
		}

		public float normalizedTime
		{
			get { return time; }
		}

		public bool IsName(string name)
		{
			return this.name == name;
		}
	}

	/// <summary>
	/// Plays from when it is made, for main.duration seconds.
	/// </summary>
	public sealed class ParticleSystem : Component
	{
		public struct MainModule
		{
			readonly ParticleSystem system;

			internal MainModule(ParticleSystem system)
			{
				this.system = system;
			}

			public float duration
			{
				get { return system.m_Duration; }
			}
		}

		[SerializeField] float m_Duration = 5;
		float startTime = Time.time;
		bool paused;
		float pausedElapsed;

		public MainModule main
		{
			get { return new MainModule(this); }
		}

		public bool isStopped
		{
			get { return !paused && Time.time - startTime >= m_Duration; }
		}

		public void Play()
		{
			if (paused) startTime = Time.time - pausedElapsed;
			else if (isStopped) startTime = Time.time;
			paused = false;
		}

		/// <summary>
		/// Moves the system to t seconds (from its start with restart) and pauses it there.
		/// </summary>
		public void Simulate(float t, bool withChildren, bool restart)
		{
			// withChildren is ignored in this stub, whereas Unity also simulates child systems
			// when it is true.
			pausedElapsed = (restart ? 0 : paused ? pausedElapsed : Time.time - startTime) + t;
			paused = true;
		}
	}

	/// <summary>
	/// The placeholder clips are silent and of no length, so only a looping source keeps playing.
	/// </summary>
	public sealed class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		bool playing;

		public bool isPlaying
		{
			get { return playing && loop && clip != null; }
		}

		public void Play()
		{
			playing = true;
		}

		public void Stop()
		{
			playing = false;
		}

		/// <summary>
		/// Plays nothing in this stub, whereas Unity plays the clip once through this source.
		/// </summary>
		public void PlayOneShot(AudioClip clip)
		{
		}
	}

	public abstract class Renderer : Component
	{
		public int sortingOrder;

		public Bounds bounds
		{
			// Rotation is ignored here, unlike Unity, whose renderer bounds enclose the rotated
			// object along the world axes.
			get { return new Bounds(transform.position, Vector3.Scale(extent, transform.worldScale)); }
		}

		internal virtual Vector3 extent
		{
			get { return Vector3.zero; }
		}
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;

		// A hundred pixels to the world unit.
		internal override Vector3 extent
		{
			get { return sprite == null ? Vector3.zero : new Vector3(sprite.rect.width / 100, sprite.rect.height / 100, 0); }
		}
	}

	public abstract class Collider2D : Component
	{
		public Vector2 offset;

		public Bounds bounds
		{
			get { return new Bounds(transform.position + Vector3.Scale(offset, transform.worldScale), Vector3.Scale(extent, transform.worldScale)); }
		}

		internal abstract Vector2 extent { get; }
	}

	public sealed class BoxCollider2D : Collider2D
	{
		[SerializeField] Vector2 m_Size = new Vector2(1, 1);

		public Vector2 size
		{
			get { return m_Size; }
			set { m_Size = value; }
		}

		internal override Vector2 extent
		{
			get { return m_Size; }
		}
	}

	public static class GL
	{
		/// <summary>
		/// Does nothing here, whereas Unity clears the current render target.
		/// </summary>
		public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor)
		{
		}
	}
}
