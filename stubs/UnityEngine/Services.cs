// Stand-in for the game engine (UnityEngine): time, input, application, saved settings, screen, resources,
// log, camera, textures, 2D bodies and colliders, and audio. Nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
		public static float fixedDeltaTime { get { return Host.FrameTime; } }
	}

	public static class Input
	{
		internal static bool mouse;
		static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static List<AccelerationEvent> events = new List<AccelerationEvent>();
		public static Vector3 acceleration { get; private set; }
		public static int accelerationEventCount { get { return events.Count; } }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetMouseButton(int button) { return button == 0 && mouse; }
		public static AccelerationEvent GetAccelerationEvent(int index) { return events[index]; }

		// The host's side: what the player does, for the coming frame.
		public static void HostKeyDown(KeyCode key) { keysDown.Add(key); }
		public static void HostMouseButton(bool down) { mouse = down; }
		public static void HostShake(Vector3 value)
		{
			acceleration = value;
			events.Add(new AccelerationEvent { acceleration = value, deltaTime = Host.FrameTime });
		}
		internal static void EndFrame()
		{
			keysDown.Clear();
			events.Clear();
			acceleration = Vector3.zero;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static string dataPath { get { return AppContext.BaseDirectory; } }
		/// <summary>Set by the host; by default the folder beside the build.</summary>
		public static string streamingAssetsPath = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
		/// <summary>Set by the host; by default a folder beside the build.</summary>
		public static string persistentDataPath = Path.Combine(AppContext.BaseDirectory, "PersistentData");

		/// <summary>The machine's language setting (LC_ALL, LC_MESSAGES or LANG), e.g. de_DE.UTF-8.</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				string setting = new[] { "LC_ALL", "LC_MESSAGES", "LANG" }.Select(Environment.GetEnvironmentVariable)
					.FirstOrDefault(v => !string.IsNullOrEmpty(v)) ?? "";
				string code = setting.Length >= 2 ? setting.Substring(0, 2).ToLowerInvariant() : "";
				string[] codes = { "zh", "da", "en", "fr", "de", "it", "ja", "ko", "nb", "pl", "pt", "ru", "es", "tr" };
				int index = Array.IndexOf(codes, code == "no" || code == "nn" ? "nb" : code);
				return index < 0 ? SystemLanguage.Unknown : (SystemLanguage)index;
			}
		}

		/// <summary>The level is loaded at the end of the frame.</summary>
		public static void LoadLevel(string name) { Host.levelToLoad = name; }
		public static void Quit() { Host.quit = true; }
	}

	/// <summary>Kept in a file under Application.persistentDataPath, written on every change.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string loadedFrom;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null || loadedFrom != FilePath)
				{
					loadedFrom = FilePath;
					values = File.Exists(FilePath)
						? File.ReadAllLines(FilePath).Select(l => l.Split('\t')).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1])
						: new Dictionary<string, string>();
				}
				return values;
			}
		}

		static void Set(string key, string value)
		{
			Values[key] = value;
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(FilePath, values.Select(p => p.Key + "\t" + p.Value));
		}

		static string Get(string key) { string v; return Values.TryGetValue(key, out v) ? v : null; }

		public static int GetInt(string key, int defaultValue = 0) { int v; return int.TryParse(Get(key), out v) ? v : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0)
		{
			float v; return float.TryParse(Get(key), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
		}
		public static string GetString(string key, string defaultValue = "") { return Get(key) ?? defaultValue; }
		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, value); }
	}

	public static class Screen
	{
		/// <summary>Set by the host; a portrait phone by default.</summary>
		public static int width = 720, height = 1280;
	}

	public static class Resources
	{
		/// <summary>The prefab of that name, from the host's prefab builders.</summary>
		public static Object Load(string path) { return Host.LoadPrefab(path); }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.output.WriteLine(message); }
		public static void LogError(object message) { Host.output.WriteLine("Error: " + message); }
	}

	/// <summary>An orthographic camera: world units to screen pixels through its position and size.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 1;

		float UnitsPerPixel { get { return 2 * orthographicSize / Screen.height; } }

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 d = p - transform.position;
			return new Vector3(Screen.width / 2f + d.x / UnitsPerPixel, Screen.height / 2f + d.y / UnitsPerPixel, d.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * UnitsPerPixel, c.y + (p.y - Screen.height / 2f) * UnitsPerPixel, c.z + p.z);
		}
	}

	/// <summary>RGBA pixels; ReadPixels copies the screen's frame, which is blank (black) since nothing is drawn.</summary>
	public class Texture2D : Object
	{
		byte[] pixels;
		public int width { get; private set; }
		public int height { get; private set; }

		public Texture2D(int width, int height) { Resize(width, height); }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }

		public bool Resize(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new byte[width * height * 4];
			return true;
		}

		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps = true)
		{
			for (int y = 0; y < (int)source.height && destY + y < height; y++)
				for (int x = 0; x < (int)source.width && destX + x < width; x++)
				{
					int i = ((destY + y) * width + destX + x) * 4;
					pixels[i] = pixels[i + 1] = pixels[i + 2] = 0;
					pixels[i + 3] = 255;
				}
		}

		public void Apply() { }

		public byte[] EncodeToPNG()
		{
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			byte[] header = new byte[13];
			BigEndian(header, 0, (uint)width);
			BigEndian(header, 4, (uint)height);
			header[8] = 8; // bits per channel
			header[9] = 6; // RGBA
			Chunk(png, "IHDR", header);
			MemoryStream data = new MemoryStream();
			using (ZLibStream z = new ZLibStream(data, CompressionLevel.Optimal, true))
				for (int y = height - 1; y >= 0; y--) // the texture's rows start at the bottom, a PNG's at the top
				{
					z.WriteByte(0);
					z.Write(pixels, y * width * 4, width * 4);
				}
			Chunk(png, "IDAT", data.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static void BigEndian(byte[] b, int at, uint v)
		{
			b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
		}

		static void Chunk(Stream s, string type, byte[] data)
		{
			byte[] b = new byte[12 + data.Length];
			BigEndian(b, 0, (uint)data.Length);
			for (int i = 0; i < 4; i++) b[4 + i] = (byte)type[i];
			data.CopyTo(b, 8);
			uint crc = 0xFFFFFFFF;
			for (int i = 4; i < 8 + data.Length; i++)
			{
				crc ^= b[i];
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			BigEndian(b, 8 + data.Length, ~crc);
			s.Write(b, 0, b.Length);
		}
	}

	/// <summary>Holds velocity and body settings; nothing moves it.</summary>
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1, mass = 1;
		public bool isKinematic;
		public void AddForce(Vector2 force) { velocity = velocity + force * (Time.fixedDeltaTime / mass); }
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
	}

	public class AudioClip : Object { }

	/// <summary>Nothing is heard: the source remembers what it plays and what it played last.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public bool isPlaying { get; private set; }
		/// <summary>The stand-in's own: the clip played last, by Play or PlayOneShot.</summary>
		public AudioClip lastPlayed { get; private set; }

		public void Play() { isPlaying = true; lastPlayed = clip; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip, float volumeScale = 1) { lastPlayed = clip; }
	}
}
