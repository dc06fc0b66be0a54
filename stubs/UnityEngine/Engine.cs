// Stand-in for the engine (UnityEngine): the frame loop, coroutines, time and scene loading. The start
// and the tests drive it in fixed frames so that runs repeat.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	/// <summary>The engine's frame loop, driven by the start and by tests.</summary>
	public static class Engine
	{
		/// <summary>Game time of one frame.</summary>
		public static float FrameTime = 1f / 60f;
		/// <summary>Exceptions the scripts threw (the engine logs them and goes on).</summary>
		public static readonly List<string> Errors = new List<string>();

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<Action> later = new List<Action>();
		internal static bool loading;
		internal static int frame;

		/// <summary>The objects in the scene, active ones in tree order (what the screen shows).</summary>
		public static IEnumerable<GameObject> Live
		{
			get
			{
				foreach (GameObject go in objects.ToList())
					if (go.transform.parent == null && !go.IsAsset)
						foreach (GameObject o in Tree(go))
							yield return o;
			}
		}

		static IEnumerable<GameObject> Tree(GameObject go)
		{
			if (go.destroyed || !go.activeSelf)
				yield break;
			yield return go;
			foreach (Transform child in go.transform.children.ToList())
				foreach (GameObject o in Tree(child.gameObject))
					yield return o;
		}

		/// <summary>Runs the action at the start of the next frame (how the SDKs call back).</summary>
		public static void Later(Action action)
		{
			later.Add(action);
		}

		/// <summary>Runs frames until that much game time has passed.</summary>
		public static void Run(float seconds)
		{
			int frames = Mathf.RoundToInt(seconds / FrameTime);
			for (int i = 0; i < frames; i++)
				Step();
		}

		/// <summary>One frame: callbacks, Start, Update, coroutines, end of frame, destroys, scene load.</summary>
		public static void Step()
		{
			frame++;
			Time.deltaTime = FrameTime;
			Time.time += FrameTime;
			Time.realtimeSinceStartup = Time.time;

			List<Action> actions = later.ToList();
			later.Clear();
			foreach (Action action in actions)
				Guard(action);

			List<MonoBehaviour> live = LiveBehaviours();
			foreach (MonoBehaviour b in live)
				if (!b.started && b.isActiveAndEnabled && b != null)
				{
					b.started = true;
					Call(b, "Start");
				}
			foreach (MonoBehaviour b in live)
				if (b.started && b.isActiveAndEnabled && b != null)
					Call(b, "Update");

			foreach (Coroutine co in routines.ToList())
				if (co.Ready())
					co.Step();
			foreach (Coroutine co in routines.Where(c => c.waitKind == Coroutine.EndOfFrame).ToList())
				if (!co.done && co.owner != null && co.owner.gameObject.activeInHierarchy)
					co.Step();
			routines.RemoveAll(c => c.done);

			DestroyQueued();
			SceneManager.LoadPending();
		}

		/// <summary>Destroys every object and clears time and callbacks (a new process, for tests).</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToList())
				go.destroyed = true;
			objects.Clear();
			routines.Clear();
			destroyQueue.Clear();
			later.Clear();
			Errors.Clear();
			Time.time = Time.realtimeSinceStartup = 0f;
			frame = 0;
		}

		/// <summary>Marks the object and its children as an asset (a prefab): no lifecycle, kept across scenes.</summary>
		public static GameObject Prefab(GameObject go)
		{
			go.asset = true;
			return go;
		}

		/// <summary>Builds a scene: Awake runs once every object of it exists.</summary>
		public static void Build(Action builder)
		{
			loading = true;
			int first = objects.Count;
			try
			{
				Guard(builder);
			}
			finally
			{
				loading = false;
			}
			foreach (GameObject go in objects.Skip(first).ToList())
				AwakeObject(go);
			// Objects destroyed in Awake (later copies of kept managers) go before any Start, as in the engine.
			DestroyQueued();
		}

		static List<MonoBehaviour> LiveBehaviours()
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject go in objects)
				if (!go.destroyed && go.activeInHierarchy && !go.IsAsset)
					foreach (Component c in go.components)
						if (c is MonoBehaviour b && b.awoken && !b.destroyed)
							list.Add(b);
			return list;
		}

		internal static void AwakeTree(GameObject go)
		{
			if (loading || go.destroyed || !go.activeInHierarchy || go.IsAsset)
				return;
			AwakeObject(go);
			foreach (Transform child in go.transform.children.ToList())
				AwakeTree(child.gameObject);
		}

		static void AwakeObject(GameObject go)
		{
			if (go.destroyed || !go.activeInHierarchy || go.IsAsset)
				return;
			foreach (Component c in go.components.ToList())
				if (c is MonoBehaviour b && !b.awoken && !b.destroyed)
				{
					b.awoken = true;
					Call(b, "Awake");
				}
		}

		internal static void StopRoutinesOfInactive()
		{
			foreach (Coroutine co in routines)
				if (co.owner == null || !co.owner.gameObject.activeInHierarchy)
					co.done = true;
		}

		static void DestroyQueued()
		{
			while (destroyQueue.Count > 0)
			{
				List<Object> queue = destroyQueue.ToList();
				destroyQueue.Clear();
				foreach (Object o in queue)
				{
					if (o is GameObject go)
						DestroyObject(go);
					else if (o is Component c && !c.destroyed)
					{
						c.gameObject.components.Remove(c);
						DestroyComponent(c);
					}
				}
			}
			objects.RemoveAll(o => o.destroyed);
			StopRoutinesOfInactive();
		}

		internal static void DestroyObject(GameObject go)
		{
			if (go.destroyed)
				return;
			foreach (Transform child in go.transform.children.ToList())
				DestroyObject(child.gameObject);
			foreach (Component c in go.components.ToList())
				DestroyComponent(c);
			if (go.transform.parent != null)
				go.transform.parent.children.Remove(go.transform);
			go.destroyed = true;
		}

		static void DestroyComponent(Component c)
		{
			if (c is MonoBehaviour b && b.awoken)
				Call(b, "OnDestroy");
			c.destroyed = true;
		}

		/// <summary>Calls a message method (Awake, Start, Update...) by name, as the engine does.</summary>
		internal static void Call(MonoBehaviour b, string method)
		{
			MethodInfo m = null;
			for (Type t = b.GetType(); t != null && m == null; t = t.BaseType)
				m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			if (m == null)
				return;
			Guard(() =>
			{
				object result = m.Invoke(b, null);
				if (result is IEnumerator e)
					b.StartCoroutine(e);
			});
		}

		internal static void Guard(Action action)
		{
			try
			{
				action();
			}
			catch (Exception e)
			{
				if (e is TargetInvocationException && e.InnerException != null)
					e = e.InnerException;
				Errors.Add(e.GetType().Name + ": " + e.Message);
				Console.WriteLine("[error] " + e);
			}
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float realtimeSinceStartup;
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	/// <summary>A running coroutine: steps through its iterator (and those it yields) as its waits end.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal const int NextFrame = 0, Seconds = 1, EndOfFrame = 2, Other = 3, Web = 4;

		internal readonly MonoBehaviour owner;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool done;
		internal int waitKind;
		int waitFrame;
		float until;
		Coroutine other;
		WWW www;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			stack.Push(routine);
		}

		internal bool Ready()
		{
			if (done)
				return false;
			if (owner == null || !owner.gameObject.activeInHierarchy)
			{
				done = true;
				return false;
			}
			switch (waitKind)
			{
				case NextFrame: return waitFrame < Engine.frame;
				case Seconds: return Time.time >= until - 1e-5f;
				case Other: return other.done;
				case Web: return www.isDone;
				default: return false;
			}
		}

		internal void Step()
		{
			while (!done)
			{
				if (stack.Count == 0)
				{
					done = true;
					return;
				}
				IEnumerator top = stack.Peek();
				bool moved = false, failed = true;
				Engine.Guard(() =>
				{
					moved = top.MoveNext();
					failed = false;
				});
				if (failed || owner == null)
				{
					done = true;
					return;
				}
				if (!moved)
				{
					stack.Pop();
					continue;
				}
				object value = top.Current;
				if (value is IEnumerator nested)
				{
					stack.Push(nested);
					continue;
				}
				if (value is Coroutine co)
				{
					if (co.done)
						continue;
					other = co;
					waitKind = Other;
				}
				else if (value is WaitForSeconds w)
				{
					until = Time.time + w.seconds;
					waitKind = Seconds;
				}
				else if (value is WaitForEndOfFrame)
					waitKind = EndOfFrame;
				else if (value is WWW request)
				{
					www = request;
					waitKind = Web;
				}
				else
				{
					waitFrame = Engine.frame;
					waitKind = NextFrame;
				}
				return;
			}
		}
	}
}
