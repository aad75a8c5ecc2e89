// Stand-in for Unity's rendering, sound and camera, done plainly: nothing is drawn or heard; the
// values the scripts set are kept so that the host can read them.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	public class Shader : Object
	{
		public static Shader Find (string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Shader shader;
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

		public Material () { }
		public Material (Material source)
		{
			color = source.color;
			mainTexture = source.mainTexture;
			shader = source.shader;
			offsets = new Dictionary<string, Vector2>(source.offsets);
			scales = new Dictionary<string, Vector2>(source.scales);
		}

		public void SetTextureOffset (string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
		public void SetTextureScale (string propertyName, Vector2 scale) { scales[propertyName] = scale; }
		public Vector2 mainTextureOffset
		{
			get { Vector2 v; return offsets.TryGetValue("_MainTex", out v) ? v : new Vector2(0, 0); }
			set { offsets["_MainTex"] = value; }
		}
		public Vector2 mainTextureScale
		{
			get { Vector2 v; return scales.TryGetValue("_MainTex", out v) ? v : new Vector2(1, 1); }
			set { scales["_MainTex"] = value; }
		}
	}

	// One Material per renderer; Instantiate gives the copy its own.
	public class Renderer : Component
	{
		public Material material = new Material();
		public Material[] materials { get { return new Material[] { material }; } }
		internal bool visible;
	}

	public class ParticleRenderer : Renderer { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	// Orthographic, looking along +z: the screen shows orthographicSize world units above and
	// below the camera, and as far to the sides as the screen's shape allows.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get {
				GameObject o = GameObject.FindWithTag("MainCamera");
				return o ? o.GetComponent<Camera>() : null;
			}
		}

		float UnitsPerPixel { get { return 2 * orthographicSize / Screen.height; } }

		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * UnitsPerPixel, c.y + (p.y - Screen.height / 2f) * UnitsPerPixel, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) / UnitsPerPixel + Screen.width / 2f, (p.y - c.y) / UnitsPerPixel + Screen.height / 2f, p.z - c.z);
		}

		public Ray ScreenPointToRay (Vector3 p) { return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), Vector3.forward); }
	}
}
