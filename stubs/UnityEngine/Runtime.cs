// Stand-in for the Unity engine (UnityEngine), not the engine: time, input, application, saved
// settings, assets from the Resources folder, sound, animator and the value types the scripts use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum SystemLanguage { Chinese, English, Portuguese, Russian }
	public enum KeyCode { Escape }
	public enum AudioRolloffMode { Logarithmic, Linear }

	public class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max) { }
	}

	public static class Time
	{
		/// <summary>
		/// Every frame lasts a fixed 0.02 seconds in this stub, whereas Unity gives the measured
		/// duration of the last frame.
		/// </summary>
		public const float deltaTime = 0.02f;
		public static float time;
	}

	public static class Input
	{
		public static bool GetButtonDown(string button) { return button == "Fire1" && Engine.tap; }
		public static bool GetKey(KeyCode key) { return key == KeyCode.Escape && Engine.escape; }
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed at 1280 by 720 here, whatever the display, whereas Unity reports the
		/// actual screen or window size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public static class Application
	{
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.pending = name; }
		public static void Quit() { Engine.quit = true; Engine.Say("quit"); }
		public static void OpenURL(string url) { Engine.Say("url: " + url); }

		/// <summary>Follows the machine's LANG.</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				// Only Russian, Chinese and Portuguese are told apart here, and anything else, an
				// unset LANG included, reads as English. Unity reports the operating system's
				// language from its full SystemLanguage list.
				switch ((Environment.GetEnvironmentVariable("LANG") ?? "").Split('_')[0])
				{
					case "ru": return SystemLanguage.Russian;
					case "zh": return SystemLanguage.Chinese;
					case "pt": return SystemLanguage.Portuguese;
					default: return SystemLanguage.English;
				}
			}
		}
	}

	/// <summary>Kept in a plain file, KEY=VALUE a line, at the path PLAYERPREFS_FILE names (default playerprefs.txt).</summary>
	public static class PlayerPrefs
	{
		static string loadedPath;
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";
				if (path != loadedPath)
				{
					loadedPath = path;
					values = File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
				}
				return values;
			}
		}

		public static int GetInt(string key) { return Values.TryGetValue(key, out int value) ? value : 0; }

		public static void SetInt(string key, int value)
		{
			// Each SetInt rewrites the whole file at once in this stub, whereas Unity keeps
			// changes in memory until PlayerPrefs.Save or a normal quit.
			Values[key] = value;
			File.WriteAllLines(loadedPath, values.Select(p => p.Key + "=" + p.Value));
		}

		public static void DeleteAll()
		{
			Values.Clear();
			File.Delete(loadedPath);
		}
	}

	/// <summary>Loads the file under Resources (beside the build) whose name without extension is the path.</summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

		public static Object Load(string path, Type type)
		{
			if (!cache.TryGetValue(path, out Object asset))
			{
				cache[path] = asset = Read(path);
			}
			return type.IsInstanceOfType(asset) ? asset : null;
		}

		static Object Read(string path)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string file = Directory.Exists(folder) ? Directory.GetFiles(folder).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(path)) : null;
			if (file == null) return null;
			byte[] bytes = File.ReadAllBytes(file);
			string name = Path.GetFileNameWithoutExtension(file);
			switch (Path.GetExtension(file))
			{
				case ".png": return new Texture2D(BigEndian(bytes, 16), BigEndian(bytes, 20)) { name = name };
				// A canonical WAV: 44 header bytes, then samples at the byte rate stored at offset 28.
				case ".wav": return new AudioClip { name = name, length = (bytes.Length - 44) / (float)BitConverter.ToInt32(bytes, 28) };
				// Any file that is neither PNG nor WAV loads here as an animator controller
				// carrying only its name, whereas Unity loads the asset as the type it was
				// imported as.
				default: return new RuntimeAnimatorController { name = name };
			}
		}

		static int BigEndian(byte[] bytes, int at) { return bytes[at] << 24 | bytes[at + 1] << 16 | bytes[at + 2] << 8 | bytes[at + 3]; }
	}

	public class Sprite : Object { }
	public class RuntimeAnimatorController : Object { }

	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class AudioClip : Object
	{
		public float length { get; internal set; }
	}

	/// <summary>A clip plays for its length unless looped; each sound that starts is told.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		public AudioRolloffMode rolloffMode;
		bool playing;
		float startedAt;

		public bool isPlaying { get { return playing && (loop || Time.time < startedAt + clip.length); } }

		public void Play()
		{
			if (!clip) return;
			playing = true;
			startedAt = Time.time;
			Engine.Say("sound: " + clip.name);
		}

		public void Stop() { playing = false; }
	}

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetInteger(string name, int value) { ints[name] = value; }
		public void SetBool(string name, bool value) { bools[name] = value; }
		public int GetInteger(string name) { return ints.TryGetValue(name, out int value) ? value : 0; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool value) && value; }
	}

	public static class Mathf
	{
		public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
		public static float Round(float f) { return (float)Math.Round(f); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static void InitState(int seed) { random = new System.Random(seed); }
		/// <summary>Both ends can come up.</summary>
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
		/// <summary>The upper end is left out.</summary>
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		/// <summary>t is clamped to 0..1.</summary>
		public static Vector2 Lerp(Vector2 a, Vector2 b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
		}

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		/// <summary>Equal within 1e-5, as Unity's.</summary>
		public static bool operator ==(Vector3 a, Vector3 b)
		{
			float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
			return dx * dx + dy * dy + dz * dz < 1e-10f;
		}

		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object other) { return other is Vector3 v && this == v; }
		public override int GetHashCode() { return (x, y, z).GetHashCode(); }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1f, 1f, 1f); } }
		public static Color green { get { return new Color(0f, 1f, 0f); } }
		public static Color red { get { return new Color(1f, 0f, 0f); } }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Social
	{
		public static SocialPlatforms.ISocialPlatform Active { get; set; }
		public static SocialPlatforms.ILocalUser localUser { get { return Active.localUser; } }
		public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
	}

	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}
}

// MainMenu imports it; nothing of it is used.
namespace UnityEngine.UI { }
