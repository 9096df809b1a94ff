// Stand-ins for the Unity engine's components and assets that the scripts use: renderers,
// materials, textures (with a real PNG encoding of their blank pixels), text, sound, cameras,
// colliders, the webcam feed and text assets. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public readonly Dictionary<string, Vector2> textureScales = new Dictionary<string, Vector2>();
		public readonly Dictionary<string, Vector2> textureOffsets = new Dictionary<string, Vector2>();
		public readonly Dictionary<string, Matrix4x4> matrices = new Dictionary<string, Matrix4x4>();

		public void SetTextureScale(string property, Vector2 scale) { textureScales[property] = scale; }
		public void SetTextureOffset(string property, Vector2 offset) { textureOffsets[property] = offset; }
		public void SetMatrix(string property, Matrix4x4 matrix) { matrices[property] = matrix; }
	}

	public class Texture : Object
	{
		public int anisoLevel = 1;
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public void ReadPixels(Rect source, int destX, int destY)
		{
		}

		public void Apply()
		{
		}

		/// <summary>A PNG (8-bit RGBA) of the texture's pixels, all blank here.</summary>
		public byte[] EncodeToPNG()
		{
			var raw = new MemoryStream();
			using (var z = new ZLibStream(raw, CompressionLevel.Fastest, true))
			{
				var row = new byte[1 + width * 4];
				for (int y = 0; y < height; y++) z.Write(row, 0, row.Length);
			}
			var png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			var header = new byte[13];
			Big(header, 0, (uint)width);
			Big(header, 4, (uint)height);
			header[8] = 8;
			header[9] = 6;
			Chunk(png, "IHDR", header);
			Chunk(png, "IDAT", raw.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		private static void Big(byte[] b, int at, uint v)
		{
			b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
		}

		private static void Chunk(Stream s, string type, byte[] data)
		{
			var b = new byte[12 + data.Length];
			Big(b, 0, (uint)data.Length);
			for (int i = 0; i < 4; i++) b[4 + i] = (byte)type[i];
			Array.Copy(data, 0, b, 8, data.Length);
			uint crc = 0xFFFFFFFF;
			for (int i = 4; i < 8 + data.Length; i++)
			{
				crc ^= b[i];
				for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
			}
			Big(b, 8 + data.Length, ~crc);
			s.Write(b, 0, b.Length);
		}
	}

	public struct WebCamDevice
	{
		public string name;
		public bool isFrontFacing;
	}

	/// <summary>The phone's two cameras; the feed has the requested size and shows nothing.</summary>
	public class WebCamTexture : Texture
	{
		public static WebCamDevice[] devices => new[]
		{
			new WebCamDevice { name = "Back Camera", isFrontFacing = false },
			new WebCamDevice { name = "Front Camera", isFrontFacing = true }
		};

		public WebCamTexture(string deviceName, int requestedWidth, int requestedHeight, int requestedFPS)
		{
			name = deviceName;
			this.requestedWidth = width = requestedWidth;
			this.requestedHeight = height = requestedHeight;
		}

		public int requestedWidth { get; }
		public int requestedHeight { get; }
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
		public void Stop() { isPlaying = false; }
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
		public float characterSize = 1f;
	}

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
	}

	public class Font : Object
	{
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public class AudioClip : Object
	{
		public float length;
	}

	/// <summary>Plays nothing aloud; a clip counts as playing until its length has passed.</summary>
	public class AudioSource : Behaviour
	{
		private float startedAt;
		private bool playing;

		public AudioClip clip;
		public float pitch = 1f;

		public bool isPlaying => playing && clip != null && Time.time - startedAt < clip.length;

		public void Play()
		{
			playing = true;
			startedAt = Time.time;
		}

		public void Stop()
		{
			playing = false;
		}
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Player.Objects)
					if (go.activeInHierarchy && go.camera != null && go.camera.enabled) return go.camera;
				return null;
			}
		}

		public float aspect => (float)Screen.width / Screen.height;

		/// <summary>For an orthographic camera: the screen centre maps to the camera's position and
		/// half the screen height to orthographicSize.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float unit = orthographicSize / (Screen.height / 2f);
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, c.z + p.z);
		}

		/// <summary>The inverse of ScreenToWorldPoint: z is the depth in front of the camera.</summary>
		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			float unit = orthographicSize / (Screen.height / 2f);
			Vector3 c = transform.position;
			return new Vector3((w.x - c.x) / unit + Screen.width / 2f, (w.y - c.y) / unit + Screen.height / 2f, w.z - c.z);
		}

		public Ray ScreenPointToRay(Vector3 p)
		{
			return new Ray(ScreenToWorldPoint(p), new Vector3(0f, 0f, 1f));
		}
	}

	/// <summary>There is no physics here, so a ray never hits.</summary>
	public class Collider : Component
	{
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			return false;
		}
	}

	public class Rigidbody : Component
	{
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class TrailRenderer : Component
	{
	}
}
