using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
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
			PrefsFile = Path.Combine(Path.GetTempPath(), "deltastrike-" + Guid.NewGuid().ToString("N") + ".txt");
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
