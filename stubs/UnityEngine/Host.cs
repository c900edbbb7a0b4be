// The host side of the stand-in engine (not engine API): whoever plays the engine's part (the
// start example, a test) builds a level's objects, registers level builders, sets input, steps
// frames, reads what OpenURL, Quit and the leaderboard stand-in recorded, and resets everything.
using System;
using System.Collections.Generic;
using InControl;
using PathologicalGames;
using UnityEngine.PSM.Services;

namespace UnityEngine
{
	public static class Host
	{
		public const float FrameTime = 1f / 60f;

		// Makes level `level` the loaded one and builds its objects; Awake runs once all are built.
		public static void Begin(int level, Action build)
		{
			Application.level = level;
			Build(build);
		}

		// Objects made inside `build` get Awake only after it returns, as a loaded scene's do.
		public static void Build(Action build) { Engine.Build(build); }

		// What Application.LoadLevel(level) builds.
		public static void Level(int level, Action build) { Engine.builders[level] = build; }

		// An object that is an asset, not in the scene: found by nothing, copied by Instantiate.
		public static GameObject Prefab(GameObject go)
		{
			go.isPrefab = true;
			return go;
		}

		public static void Step() { Engine.Step(FrameTime); }
		public static void Step(float seconds) { Engine.Step(seconds); }

		public static void Run(int frames) { for (int i = 0; i < frames; i++) Engine.Step(FrameTime); }

		// Steps frames until `seconds` of real time have passed.
		public static void RunFor(float seconds) { for (float t = 0; t < seconds; t += FrameTime) Engine.Step(FrameTime); }

		public static void Key(KeyCode key, bool held) { if (held) Input.held.Add(key); else Input.held.Remove(key); }
		public static void Touches(params Touch[] touches) { Input.touchList = touches; }
		public static void Acceleration(Vector3 value) { Input.accel = value; }
		public static void Control(InputControl control, float value) { control.next = value; }
		public static void Platform(RuntimePlatform? platform) { Application.platformOverride = platform; }
		public static void Machine(bool? accelerometer, int? processors, int? memoryMB)
		{
			SystemInfo.accelerometer = accelerometer;
			SystemInfo.processors = processors;
			SystemInfo.memory = memoryMB;
		}
		public static void Seed(int seed) { Random.source = new System.Random(seed); }

		// Quitting as the engine does: OnApplicationQuit to every behaviour, PlayerPrefs written.
		public static void Quit()
		{
			Engine.Send("OnApplicationQuit", null);
			PlayerPrefs.Save();
		}

		public static IList<string> OpenedUrls { get { return Application.urls; } }
		public static bool QuitRequested { get { return Application.quit; } }
		public static IList<string> LeaderboardRequests { get { return Social.requests; } }
		public static IList<Exception> Errors { get { return Engine.errors; } }

		// How many coroutines the behaviour has running (neither finished nor stopped).
		public static int Coroutines(MonoBehaviour owner) { return Engine.coroutines.FindAll(c => ReferenceEquals(c.owner, owner) && !c.done).Count; }

		// Everything back to a new engine: no objects, level 0, time 0, no input, empty pools,
		// an unpaid store; PlayerPrefs are read again from their file on the next use.
		public static void Reset()
		{
			foreach (GameObject go in Engine.objects.ToArray()) Engine.DestroyTree(go);
			Engine.objects.Clear();
			Engine.coroutines.Clear();
			Engine.timers.Clear();
			Engine.destroyQueue.Clear();
			Engine.builders.Clear();
			Engine.deferredAwake.Clear();
			Engine.errors.Clear();
			Engine.pendingLevel = -1;
			Engine.building = false;
			Application.level = 0;
			Application.urls.Clear();
			Application.quit = false;
			Application.platformOverride = null;
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
			Screen.width = 960;
			Screen.height = 640;
			Screen.sleepTimeout = 0;
			Machine(null, null, null);
			Input.Reset();
			InputManager.Reset();
			PoolManager.Reset();
			InAppPurchaseDialog.Reset();
			Social.requests.Clear();
			PlayerPrefs.Forget();
			Random.source = new System.Random();
		}
	}
}
