// Stand-in for the engine's script runtime (UnityEngine.MonoBehaviour, coroutines and the frame
// loop): life-cycle messages by name, coroutines with their yield instructions, delayed destroys
// and level loads at the end of the frame. Not the engine itself; Host.cs drives its frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

		public Coroutine StartCoroutine(string methodName, object value)
		{
			var routine = Engine.Call(this, methodName, value, false) as IEnumerator;
			if (routine == null) return null;
			var co = Engine.StartCoroutine(this, routine);
			co.methodName = methodName;
			return co;
		}

		// Stops this behaviour's coroutines that were started by that method name.
		public void StopCoroutine(string methodName)
		{
			foreach (var co in Engine.coroutines)
				if (ReferenceEquals(co.owner, this) && co.methodName == methodName) co.done = true;
		}

		internal override object CloneComponent()
		{
			var copy = (MonoBehaviour)MemberwiseClone();
			copy.awoken = copy.started = false;
			return copy;
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal string methodName;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waitFor;
		internal float resumeAt;
		internal int yieldFrame;
		internal bool done;
	}

	internal static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<KeyValuePair<float, Action>> timers = new List<KeyValuePair<float, Action>>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
		internal static readonly List<MonoBehaviour> deferredAwake = new List<MonoBehaviour>();
		internal static readonly List<Exception> errors = new List<Exception>();
		internal static int frame;
		internal static int pendingLevel = -1;
		internal static bool building;

		static readonly Dictionary<string, MethodInfo[]> methodCache = new Dictionary<string, MethodInfo[]>();

		// Finds a message method by name, as the engine does: any access, the one taking the
		// argument preferred, else the one taking none. Its IEnumerator result runs as a coroutine.
		internal static object Call(MonoBehaviour target, string name, object arg, bool runRoutine = true)
		{
			Type type = target.GetType();
			string key = type.FullName + "." + name;
			MethodInfo[] found;
			if (!methodCache.TryGetValue(key, out found))
			{
				var list = new List<MethodInfo>();
				for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (m.Name == name && m.GetParameters().Length <= 1 && !list.Exists(o => o.GetBaseDefinition() == m.GetBaseDefinition())) list.Add(m);
				methodCache[key] = found = list.ToArray();
			}
			if (found.Length == 0) return null;
			MethodInfo method = Array.Find(found, m => m.GetParameters().Length == (arg == null ? 0 : 1)) ?? found[0];
			object result;
			try
			{
				result = method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
				return null;
			}
			if (runRoutine && result is IEnumerator) StartCoroutine(target, (IEnumerator)result);
			return result;
		}

		internal static void Report(Exception e)
		{
			errors.Add(e);
			Console.Error.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		internal static void Awaken(Component c)
		{
			var mb = c as MonoBehaviour;
			if (mb == null || mb.awoken) return;
			mb.awoken = true;
			if (building) deferredAwake.Add(mb);
			else Call(mb, "Awake", null);
		}

		internal static void Activate(GameObject go)
		{
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray()) Awaken(c);
			foreach (Transform child in go.transform.children.ToArray()) Activate(child.gameObject);
		}

		internal static void StopInactiveCoroutines()
		{
			foreach (Coroutine c in coroutines)
				if (!c.owner || !c.owner.gameObject.activeInHierarchy) c.done = true;
		}

		internal static List<MonoBehaviour> Behaviours()
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour && !c.destroyed && ((MonoBehaviour)c).enabled) list.Add((MonoBehaviour)c);
			return list;
		}

		static bool Live(MonoBehaviour mb) { return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy; }

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner };
			co.stack.Push(routine);
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		static void Advance(Coroutine co)
		{
			while (!co.done)
			{
				IEnumerator top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Report(e); co.done = true; return; }
				if (!more)
				{
					co.stack.Pop();
					if (co.stack.Count == 0) co.done = true;
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator) { co.stack.Push((IEnumerator)y); continue; }
				co.waitFor = y;
				co.yieldFrame = frame;
				if (y is WaitForSeconds) co.resumeAt = Time.time + ((WaitForSeconds)y).seconds;
				return;
			}
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done) continue;
				if (!co.owner || !co.owner.gameObject.activeInHierarchy) { co.done = true; continue; }
				object w = co.waitFor;
				bool ready;
				if (endOfFrame) ready = w is WaitForEndOfFrame;
				else if (w is WaitForEndOfFrame) ready = false;
				else if (w is WaitForSeconds) ready = co.yieldFrame < frame && Time.time >= co.resumeAt;
				else if (w is Coroutine) ready = ((Coroutine)w).done;
				else ready = co.yieldFrame < frame;
				if (ready) Advance(co);
			}
			coroutines.RemoveAll(c => c.done);
		}

		internal static void Send(string message, object arg)
		{
			foreach (MonoBehaviour mb in Behaviours())
				if (Live(mb)) Call(mb, message, arg);
		}

		internal static void Step(float dt)
		{
			frame++;
			Input.BeginFrame();
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var timer in timers.ToArray())
				if (timer.Key <= Time.time) { timers.Remove(timer); timer.Value(); }
			for (List<MonoBehaviour> fresh; (fresh = Behaviours().FindAll(mb => !mb.started)).Count > 0; )
				foreach (MonoBehaviour mb in fresh)
					if (!mb.started && Live(mb)) { mb.started = true; Call(mb, "Start", null); }
			// FixedUpdate runs exactly once per frame, just before Update and on the frame's
			// deltaTime; Unity runs it on a fixed timestep, zero or more times a frame.
			foreach (string message in new[] { "FixedUpdate", "Update" })
				foreach (MonoBehaviour mb in Behaviours())
					if (mb.started && Live(mb)) Call(mb, message, null);
			RunCoroutines(false);
			foreach (string message in new[] { "LateUpdate", "OnGUI" })
				foreach (MonoBehaviour mb in Behaviours())
					if (mb.started && Live(mb)) Call(mb, message, null);
			FlushDestroys(); // destroyed before the frame is drawn, so before WaitForEndOfFrame
			RunCoroutines(true);
			FlushDestroys();
			if (pendingLevel >= 0) LoadNow();
			Input.EndFrame();
		}

		internal static void DestroyAt(Object obj, float delay)
		{
			if (ReferenceEquals(obj, null)) return;
			if (delay > 0) timers.Add(new KeyValuePair<float, Action>(Time.time + delay, () => destroyQueue.Add(obj)));
			else destroyQueue.Add(obj);
		}

		internal static void FlushDestroys()
		{
			foreach (Object obj in destroyQueue.ToArray())
			{
				if (obj is GameObject) DestroyTree((GameObject)obj);
				else if (obj is Component && !(obj is Transform))
				{
					obj.destroyed = true;
					((Component)obj).gameObject.components.Remove((Component)obj);
				}
				else obj.destroyed = true;
			}
			destroyQueue.Clear();
		}

		/// <summary>
		/// Destroying sends no OnDisable or OnDestroy message, which Unity sends to each destroyed
		/// behaviour.
		/// </summary>
		internal static void DestroyTree(GameObject go)
		{
			if (go.destroyed) return;
			foreach (Transform child in go.transform.children.ToArray()) DestroyTree(child.gameObject);
			go.transform.SetParentLocal(null);
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			objects.Remove(go);
		}

		internal static void Build(Action build)
		{
			building = true;
			try { build(); }
			finally { building = false; }
			foreach (MonoBehaviour mb in deferredAwake.ToArray())
				if (!mb.destroyed) Call(mb, "Awake", null);
			deferredAwake.Clear();
		}

		internal static void LoadNow()
		{
			int level = pendingLevel;
			pendingLevel = -1;
			FlushDestroys();
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.keepOnLoad && !go.isPrefab) DestroyTree(go);
			Application.level = level;
			Action builder;
			// A level with no builder loads as an empty scene, the old objects already gone; Unity
			// refuses an index not in the build and keeps the current scene.
			if (builders.TryGetValue(level, out builder)) Build(builder);
			Send("OnLevelWasLoaded", level);
		}
	}
}
