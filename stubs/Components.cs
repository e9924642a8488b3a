// A stand-in for the Unity engine: the components the scripts use, holding state only (no
// rendering, sound or physics).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Material
	{
		public Color color = Color.white;

		private Dictionary<string, Texture> dTextures = new Dictionary<string, Texture>();

		public void SetTexture(string name, Texture value)
		{
			dTextures[name] = value;
		}

		/// <summary>
		/// The texture set under that name, else null.
		/// </summary>
		public Texture GetTexture(string name)
		{
			Texture oTexture;
			dTextures.TryGetValue(name, out oTexture);
			return oTexture;
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Light : Behaviour
	{
		public Color color = Color.white;
		public float intensity = 1.0f;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
	}

	public class GUITexture : Behaviour
	{
		public Color color = Color.white;
	}

	[System.Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionZ = 8,
		FreezeAll = 126,
	}

	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
	}

	/// <summary>
	/// What trigger messages carry: the other object's collider.
	/// </summary>
	public class Collider : Component
	{
	}
}
