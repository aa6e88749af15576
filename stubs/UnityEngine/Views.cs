// Stand-in for the Unity engine's views and devices: renderers, materials, textures, cameras, text,
// the web cameras, the screen and the input, all set by the host. Nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		Material shared;

		public Material material { get { return shared ?? (shared = new Material()); } set { shared = value; } }
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Texture : Object
	{
		public int width { get; internal set; }
		public int height { get; internal set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>The camera on the object tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		/// <summary>A plain mapping: the screen point offset by the camera's position.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return transform.position + position;
		}

		public Vector3 ScreenToViewportPoint(Vector3 position)
		{
			return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
		}
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public struct WebCamDevice
	{
		public WebCamDevice(string name, bool isFrontFacing)
		{
			this.name = name;
			this.isFrontFacing = isFrontFacing;
		}

		public string name { get; private set; }
		public bool isFrontFacing { get; private set; }
	}

	public class WebCamTexture : Texture
	{
		/// <summary>The device list, set by the host.</summary>
		public static WebCamDevice[] devices = new WebCamDevice[0];

		public string deviceName;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	/// <summary>The device input, set by the host.</summary>
	public static class Input
	{
		static HashSet<string> held = new HashSet<string>();

		public static Vector3 mousePosition;
		public static Vector3 acceleration;

		public static bool anyKey { get { return held.Count > 0; } }

		public static bool GetKey(string name)
		{
			return held.Contains(name);
		}

		/// <summary>The host holds a key down, or lets it go.</summary>
		public static void SetKey(string name, bool down)
		{
			if (down)
				held.Add(name);
			else
				held.Remove(name);
		}

		internal static void Reset()
		{
			held.Clear();
			mousePosition = Vector3.zero;
			acceleration = Vector3.zero;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class RawImage : Behaviour
	{
		public Texture texture;
		Material own;

		public Material material { get { return own ?? (own = new Material()); } set { own = value; } }
	}
}
