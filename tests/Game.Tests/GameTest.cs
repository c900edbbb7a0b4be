using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using InControl;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	// Each test starts on a new engine, a fresh PlayerPrefs file and the game's statics as they
	// are when the program starts.
	public abstract class GameTest : IDisposable
	{
		static Dictionary<FieldInfo, object> initial;
		protected readonly string PrefsFile;

		protected GameTest()
		{
			PrefsFile = Path.Combine(Path.GetTempPath(), "playerprefs-" + Guid.NewGuid().ToString("N") + ".txt");
			Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", PrefsFile);
			Host.Reset();
			RestoreStatics();
		}

		// The game's static fields back to their initial values, as a new process would have them.
		protected static void RestoreStatics()
		{
			if (initial == null)
			{
				initial = new Dictionary<FieldInfo, object>();
				foreach (Type t in typeof(Splash).Assembly.GetTypes())
				{
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
					foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
						if (!f.IsLiteral && !f.IsInitOnly) initial[f] = f.GetValue(null);
				}
			}
			foreach (var pair in initial)
				pair.Key.SetValue(null, pair.Value is Array ? ((Array)pair.Value).Clone() : pair.Value);
		}

		// A pad control pressed for one frame and let go on the next.
		protected static void Press(InputControl control)
		{
			Host.Control(control, 1);
			Host.Step();
			Host.Control(control, 0);
			Host.Step();
		}

		// A key pressed for one frame and let go on the next.
		protected static void Press(KeyCode key)
		{
			Host.Key(key, true);
			Host.Step();
			Host.Key(key, false);
			Host.Step();
		}

		// A click on the named object, as the engine sends it.
		protected static void Click(string name, string message = "OnMouseDown") { GameObject.Find(name).SendMessage(message); }

		protected static float Alpha(string name) { return GameObject.Find(name).guiTexture.color.a; }

		// A new process on the same PlayerPrefs file.
		protected static void Restart()
		{
			Host.Reset();
			RestoreStatics();
		}

		public void Dispose()
		{
			Host.Reset();
			if (File.Exists(PrefsFile)) File.Delete(PrefsFile);
		}
	}
}
