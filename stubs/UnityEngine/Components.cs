// Stand-in for Unity's built-in components and assets: no drawing and no sound, each keeps what it
// was told (texture, offset, clip, volume, animation playing) so that a run can read it.
namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
	}

	public class GUISkin : Object
	{
	}

	public class Material
	{
		public Texture mainTexture;
		public Vector2 mainTextureOffset;

		internal Material Copy()
		{
			return (Material)MemberwiseClone();
		}
	}

	public class Renderer : Component
	{
		Material shared;
		public bool enabled = true;
		public Material material { get { return shared ?? (shared = new Material()); } internal set { shared = value; } }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public bool useGravity = true;

		// Mass 1: a force changes the velocity over the frame's time.
		public void AddForce(Vector3 force)
		{
			if (!isKinematic)
				velocity = velocity + force * Time.deltaTime;
		}

		public void AddForce(float x, float y, float z)
		{
			AddForce(new Vector3(x, y, z));
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	// Axis-aligned: center and size times the object's scale, rotation ignored.
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Animation : Component
	{
		public string playing;

		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}

		public void CrossFade(string animation)
		{
			playing = animation;
		}

		public void Stop()
		{
			playing = null;
		}
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public bool mute;
		public float volume = 1;
		public bool isPlaying;
		public AudioClip lastOneShot;

		public void Play()
		{
			isPlaying = true;
		}

		public void PlayOneShot(AudioClip clip)
		{
			lastOneShot = clip;
		}
	}

	// Orthographic, looking along +z, with a fixed screen.
	public class Camera : Component
	{
		public float orthographicSize = 10;
		public float aspect = 1.5f;
		public float pixelWidth = 960;
		public float pixelHeight = 640;

		public static Camera main
		{
			get
			{
				GameObject found = Engine.objects.Find(o => o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera>() != null);
				return found == null ? null : found.GetComponent<Camera>();
			}
		}

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			Vector3 at = transform.position;
			return new Vector3(at.x + (position.x - 0.5f) * 2 * orthographicSize * aspect, at.y + (position.y - 0.5f) * 2 * orthographicSize, at.z + position.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(ViewportToWorldPoint(new Vector3(position.x / pixelWidth, position.y / pixelHeight, 0)), new Vector3(0, 0, 1));
		}
	}
}
