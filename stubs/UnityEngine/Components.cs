// Stand-in for the Unity engine: built-in components and assets. Nothing is drawn or heard.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);
		public bool orthographic;
		public float orthographicSize = 5;

		// The enabled camera tagged MainCamera.
		public static Camera main
		{
			get
			{
				foreach (Camera c in FindObjectsOfType<Camera>())
					if (c.enabled && c.tag == "MainCamera") return c;
				return null;
			}
		}

		// Orthographic projection onto the camera's part of the screen, in pixels.
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			float w = rect.width * Screen.width, h = rect.height * Screen.height;
			Vector3 d = p - transform.position;
			return new Vector3(rect.x * Screen.width + (d.x / (orthographicSize * w / h) + 1) / 2 * w, rect.y * Screen.height + (d.y / orthographicSize + 1) / 2 * h, d.z);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();

		internal override void OnCloned() { material = new Material { mainTexture = material.mainTexture }; }
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class ParticleSystem : Component
	{
		public Color startColor = Color.white;
	}

	public class Animator : Behaviour
	{
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public AudioClip lastOneShot;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip oneShot) { lastOneShot = oneShot; }
	}

	public enum TextureFormat { ARGB32, RGBA32 }

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		Color32[] pixels;

		/// <summary>
		/// The format and mipmap arguments are ignored in this stub; Unity uses them to lay out the
		/// texture's storage.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat format = TextureFormat.RGBA32, bool mipmap = true)
		{
			this.width = width;
			this.height = height;
			pixels = new Color32[width * height];
		}

		public Color32[] GetPixels32() { return (Color32[])pixels.Clone(); }
		public void SetPixels32(Color32[] colors) { colors.CopyTo(pixels, 0); }
		/// <summary>
		/// Apply does nothing in this stub; in Unity it uploads the changed pixels to the GPU.
		/// </summary>
		public void Apply() { }

		// With no renderer the screen is opaque blank.
		public void ReadPixels(Rect source, int destX, int destY)
		{
			for (int y = 0; y < (int)source.height && destY + y < height; y++)
				for (int x = 0; x < (int)source.width && destX + x < width; x++)
					pixels[(destY + y) * width + destX + x] = new Color32(255, 255, 255, 255);
		}
	}

	public class WaitForEndOfFrame
	{
	}
}
