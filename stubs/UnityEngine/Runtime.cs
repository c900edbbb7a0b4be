// Stand-in for the engine's static services (UnityEngine): Application (levels, URLs, quitting,
// platform), Time, Input, Screen, SystemInfo, PlayerPrefs kept in a file, Debug, Random, a plain
// Physics.Raycast against collider boxes, GUI and the Social leaderboard request. Not the engine:
// what would reach a store, a browser or an online service is recorded for the host to read.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXPlayer, WindowsPlayer, LinuxPlayer, IPhonePlayer, Android,
		WP8Player, BlackBerryPlayer, TizenPlayer, PS3, PS4, PSP2, PSMPlayer, XBOX360, XboxOne, WiiU
	}

	public sealed class Application
	{
		internal static int level;
		internal static readonly List<string> urls = new List<string>();
		internal static bool quit;
		internal static RuntimePlatform? platformOverride;

		public static int loadedLevel { get { return level; } }

		public static RuntimePlatform platform
		{
			get
			{
				// Without an override this reads the operating system the program runs on, so it
				// can only give one of the three desktop players and never a phone, console or
				// editor value.
				if (platformOverride.HasValue) return platformOverride.Value;
				if (OperatingSystem.IsWindows()) return RuntimePlatform.WindowsPlayer;
				if (OperatingSystem.IsMacOS()) return RuntimePlatform.OSXPlayer;
				return RuntimePlatform.LinuxPlayer;
			}
		}

		public static void LoadLevel(int index) { Engine.pendingLevel = index; }

		public static void OpenURL(string url)
		{
			urls.Add(url);
			Console.WriteLine("OpenURL: " + url);
		}

		public static void Quit()
		{
			// Only a flag is set and a line printed; the program keeps running and no
			// OnApplicationQuit is sent, whereas a Unity player shuts down.
			quit = true;
			Console.WriteLine("Application.Quit");
		}
	}

	public sealed class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	public enum TouchPhase { Began, Moved, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	public enum KeyCode
	{
		Escape, X, Mouse0, Joystick1Button7
	}

	public sealed class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> heldLastFrame = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
		internal static Touch[] touchList = new Touch[0];
		internal static Vector3 accel = new Vector3(0, 0, -1);

		public static Touch[] touches { get { return touchList; } }
		public static Vector3 acceleration { get { return accel; } }

		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }

		// A key counts as pressed or released on the one frame where it changed.
		internal static void BeginFrame()
		{
			down.Clear();
			up.Clear();
			foreach (KeyCode k in held) if (!heldLastFrame.Contains(k)) down.Add(k);
			foreach (KeyCode k in heldLastFrame) if (!held.Contains(k)) up.Add(k);
			heldLastFrame.Clear();
			heldLastFrame.UnionWith(held);
			InControl.InputManager.BeginFrame();
		}

		// Touches last the one frame they were given for.
		internal static void EndFrame() { touchList = new Touch[0]; }

		internal static void Reset()
		{
			held.Clear();
			heldLastFrame.Clear();
			down.Clear();
			up.Clear();
			touchList = new Touch[0];
			accel = new Vector3(0, 0, -1);
		}
	}

	public sealed class Screen
	{
		/// <summary>
		/// Plain fields with fixed starting numbers that the host may change; Unity's Screen.width
		/// and height report the real window and cannot be assigned.
		/// </summary>
		public static int width = 960;
		public static int height = 640;
		public static int sleepTimeout;
	}

	public sealed class SystemInfo
	{
		internal static bool? accelerometer;
		internal static int? processors;
		internal static int? memory;

		public static bool supportsAccelerometer { get { return accelerometer ?? false; } }
		public static int processorCount { get { return processors ?? Environment.ProcessorCount; } }
		public static int systemMemorySize
		{
			// Without a set value this is what the .NET garbage collector reports as available to
			// the process, in MB, which can be less than the machine's memory under a memory
			// limit.
			get { return memory ?? (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); }
		}
	}

	// Keys with int, float and string values. Save() writes them to a file, and the first read
	// loads it, so progress outlives the program. The file is PLAYERPREFS_FILE, else
	// playerprefs.txt in the user's config folder under GameHost.
	public sealed class PlayerPrefs
	{
		static Dictionary<string, object> values;

		internal static string FilePath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
				if (!string.IsNullOrEmpty(path)) return path;
				return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GameHost", "playerprefs.txt");
			}
		}

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (!File.Exists(FilePath)) return values;
				foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
				{
					string[] p = line.Split('\t');
					if (p.Length != 3) continue;
					string key = Uri.UnescapeDataString(p[1]);
					if (p[0] == "i") values[key] = int.Parse(p[2], CultureInfo.InvariantCulture);
					else if (p[0] == "f") values[key] = float.Parse(p[2], CultureInfo.InvariantCulture);
					else values[key] = Uri.UnescapeDataString(p[2]);
				}
				return values;
			}
		}

		internal static void Forget() { values = null; }

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetFloat(string key, float value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value ?? ""; }
		public static int GetInt(string key) { object v; return Values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static float GetFloat(string key) { object v; return Values.TryGetValue(key, out v) && v is float ? (float)v : 0; }
		public static string GetString(string key) { object v; return Values.TryGetValue(key, out v) && v is string ? (string)v : ""; }

		public static void Save()
		{
			var lines = new List<string>();
			foreach (var pair in Values)
			{
				string type = pair.Value is int ? "i" : pair.Value is float ? "f" : "s";
				string text = pair.Value is string ? Uri.EscapeDataString((string)pair.Value) : Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
				lines.Add(type + "\t" + Uri.EscapeDataString(pair.Key) + "\t" + text);
			}
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
			File.WriteAllLines(FilePath, lines, new UTF8Encoding(false));
		}
	}

	public sealed class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Random
	{
		internal static System.Random source = new System.Random();

		public static int Range(int min, int max) { return max <= min ? min : source.Next(min, max); }
		/// <summary>
		/// NextDouble never reaches 1, so max itself is never returned, unlike Unity's float Range,
		/// where max is inclusive.
		/// </summary>
		public static float Range(float min, float max) { return min + (max - min) * (float)source.NextDouble(); }

		public static Vector3 insideUnitSphere
		{
			get
			{
				Vector3 v;
				do v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f)); while (v.sqrMagnitude > 1);
				return v;
			}
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Vector3 normal;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	// A plain stand-in for physics: each enabled collider is the box of its transform (position,
	// scale), unrotated; the ray hits the nearest box on the masked layers.
	public class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			bool any = false;
			foreach (GameObject go in Engine.objects.ToArray())
			{
				if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
				foreach (Component c in go.components)
				{
					var col = c as Collider;
					if (col == null || !col.enabled || col.destroyed) continue;
					Vector3 center = go.transform.position, half = go.transform.lossyScale * 0.5f;
					float near, far;
					int axis;
					if (!Slab(origin, d, center - half, center + half, out near, out far, out axis) || near > distance || far < 0) continue;
					// A ray that starts inside a box hits it at distance 0, with a negative near
					// clamped up; Unity's Raycast does not report colliders that contain the ray's
					// origin.
					float t = Math.Max(near, 0);
					if (any && t >= hitInfo.distance) continue;
					Vector3 normal = Vector3.zero;
					float sign = -Math.Sign(axis == 0 ? d.x : axis == 1 ? d.y : d.z);
					if (axis == 0) normal.x = sign; else if (axis == 1) normal.y = sign; else normal.z = sign;
					hitInfo = new RaycastHit { point = origin + d * t, normal = normal, distance = t, collider = col };
					any = true;
				}
			}
			return any;
		}

		static bool Slab(Vector3 o, Vector3 d, Vector3 min, Vector3 max, out float near, out float far, out int axis)
		{
			near = float.NegativeInfinity;
			far = float.PositiveInfinity;
			axis = 0;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, mins = { min.x, min.y, min.z }, maxs = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(ds[i]) < 1e-8f)
				{
					if (os[i] < mins[i] || os[i] > maxs[i]) return false;
					continue;
				}
				float a = (mins[i] - os[i]) / ds[i], b = (maxs[i] - os[i]) / ds[i];
				if (a > b) { float s = a; a = b; b = s; }
				if (a > near) { near = a; axis = i; }
				if (b < far) far = b;
			}
			return near <= far;
		}
	}

	public class GUI
	{
		/// <summary>
		/// Draws nothing; the call is only accepted.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image) { }
	}

	// The leaderboard UI is an online service: this stand-in records each request to show it.
	public static class Social
	{
		internal static readonly List<string> requests = new List<string>();

		public static void ShowLeaderboardUI()
		{
			requests.Add("ShowLeaderboardUI");
			Console.WriteLine("Social.ShowLeaderboardUI");
		}
	}
}
