// Stand-in for the Unity player loop: scenes by index, the life cycle (Main, Awake, Start, Update,
// OnGUI, OnDestroy), coroutines and what they wait on, Invoke and messages by name. The host
// drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		internal sealed class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public float due;
			public float rate;
		}

		internal sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public object wait;
			public float resumeAt;
			public int yieldPhase;
			public int yieldFrame;
			public bool done;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Routine> routines = new List<Routine>();
		private static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		private static readonly List<(int index, AsyncOperation op)> pendingLoads = new List<(int, AsyncOperation)>();
		private static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		private static bool loading;
		private static int phase;

		/// <summary>Scripts run in the invariant culture, as in the engine's player, whatever the
		/// phone's language.</summary>
		static Player()
		{
			CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		}

		public static int frameCount { get; private set; }
		public static IReadOnlyList<GameObject> Objects => objects.FindAll(o => !o.destroyed);

		public static void RegisterScene(int index, Action build)
		{
			scenes[index] = build;
		}

		/// <summary>Forgets every object, scene and timer, as a fresh start of the player.</summary>
		public static void Reset()
		{
			objects.Clear();
			invokes.Clear();
			routines.Clear();
			scenes.Clear();
			pendingLoads.Clear();
			frameCount = 0;
			Time.time = 0f;
		}

		internal static void Load(int index, AsyncOperation additive)
		{
			pendingLoads.Add((index, additive));
		}

		/// <summary>Runs one frame of deltaTime seconds.</summary>
		public static void Frame(float deltaTime)
		{
			Time.time += deltaTime;
			frameCount++;
			foreach (var (index, op) in pendingLoads.ToArray())
			{
				pendingLoads.RemoveAt(0);
				if (op == null)
					foreach (GameObject go in objects.ToArray())
						if (!Root(go).kept) Destroy(go);
				loading = true;
				try { scenes[index](); }
				finally { loading = false; }
				Awaken();
				if (op != null) op.isDone = true;
			}
			foreach (MonoBehaviour b in Live())
				if (!b.started && Alive(b))
				{
					b.started = true;
					Send(b, "Start", null);
				}
			foreach (MonoBehaviour b in Live())
				if (b.started && Alive(b)) Send(b, "Update", null);
			foreach (Invocation i in invokes.ToArray())
			{
				if (i.due > Time.time || !invokes.Contains(i)) continue;
				if (i.rate < 0f) invokes.Remove(i);
				else i.due += i.rate;
				Send(i.owner, i.method, null);
			}
			RunRoutines(false);
			// Unity calls OnGUI several times a frame, at least once for layout and once for
			// repaint; here it is called once per frame.
			foreach (MonoBehaviour b in Live())
				if (b.started && Alive(b)) Send(b, "OnGUI", null);
			RunRoutines(true);
		}

		/// <summary>Gives Main() and then Awake to each behaviour of every object that is newly active.</summary>
		internal static void Awaken()
		{
			if (loading) return;
			foreach (GameObject go in objects.ToArray())
			{
				if (go.awoken || go.destroyed || !go.activeInHierarchy) continue;
				go.awoken = true;
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour b)
					{
						Send(b, "Main", null);
						Send(b, "Awake", null);
					}
			}
		}

		private static List<MonoBehaviour> Live()
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components)
					if (c is MonoBehaviour b) list.Add(b);
			return list;
		}

		private static bool Alive(MonoBehaviour b)
		{
			return !b.gameObject.destroyed && b.gameObject.awoken && b.gameObject.activeInHierarchy && b.enabled;
		}

		private static GameObject Root(GameObject go)
		{
			return go.transform.parent == null ? go : Root(go.transform.parent.gameObject);
		}

		private static bool Within(GameObject go, GameObject top)
		{
			return go == top || (go.transform.parent != null && Within(go.transform.parent.gameObject, top));
		}

		private static void Destroy(GameObject go)
		{
			// Unity sends OnDisable before OnDestroy to an active behaviour that is destroyed;
			// this stub sends only OnDestroy, and only to objects that were awoken.
			if (go.awoken)
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour b) Send(b, "OnDestroy", null);
			go.destroyed = true;
			objects.Remove(go);
			StopCoroutines(go);
			invokes.RemoveAll(i => i.owner.gameObject == go);
		}

		internal static void StopCoroutines(GameObject top)
		{
			routines.ForEach(r => { if (Within(r.owner.gameObject, top)) r.done = true; });
		}

		/// <summary>Sends a message by name to every behaviour of the object, as the engine does for
		/// touches and triggers; a handler that returns IEnumerator runs as a coroutine.</summary>
		public static void SendMessage(GameObject go, string message, object argument = null)
		{
			if (go.destroyed || !go.activeInHierarchy) return;
			// A message that no behaviour handles is dropped silently, where Unity's SendMessage
			// by default logs an error that it has no receiver.
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour b) Send(b, message, argument);
		}

		private static void Send(MonoBehaviour b, string message, object argument)
		{
			int count = argument == null ? 0 : 1;
			Type type = b.GetType();
			if (!methods.TryGetValue((type, message, count), out MethodInfo m))
			{
				m = Array.Find(type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic),
					x => x.Name == message && x.GetParameters().Length == count);
				methods[(type, message, count)] = m;
			}
			if (m == null) return;
			try
			{
				object result = m.Invoke(b, count == 0 ? null : new[] { argument });
				if (result is IEnumerator routine) StartCoroutine(b, routine);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log("Exception in " + type.Name + "." + message + ": " + e.InnerException);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
			return new Coroutine(r);
		}

		private static void Step(Routine r)
		{
			try
			{
				if (!r.body.MoveNext())
				{
					r.done = true;
					return;
				}
			}
			catch (Exception e)
			{
				Debug.Log("Exception in coroutine of " + r.owner.GetType().Name + ": " + e);
				r.done = true;
				return;
			}
			r.wait = r.body.Current;
			r.yieldPhase = phase;
			r.yieldFrame = frameCount;
			if (r.wait is WaitForSeconds w) r.resumeAt = Time.time + w.seconds;
		}

		private static bool Ready(Routine r, bool endOfFrame)
		{
			if (r.wait is WaitForEndOfFrame) return endOfFrame && phase > r.yieldPhase;
			if (endOfFrame || r.yieldFrame == frameCount) return false;
			switch (r.wait)
			{
				case WaitForSeconds _: return Time.time >= r.resumeAt;
				case WWW www: return www.isDone;
				case AsyncOperation op: return op.isDone;
				case Coroutine c: return c.routine.done;
				default: return true;
			}
		}

		private static void RunRoutines(bool endOfFrame)
		{
			phase++;
			foreach (Routine r in routines.ToArray())
				if (!r.done && Ready(r, endOfFrame)) Step(r);
			routines.RemoveAll(r => r.done);
		}

		/// <summary>Finds an object by its path ("Parent/Child") or by its name.</summary>
		public static GameObject Find(string pathOrName)
		{
			// Unlike Unity's GameObject.Find, inactive objects are found too, and a path match
			// beats an earlier name match.
			GameObject byName = null;
			foreach (GameObject go in objects)
			{
				if (Path(go) == pathOrName) return go;
				if (byName == null && go.name == pathOrName) byName = go;
			}
			return byName;
		}

		public static string Path(GameObject go)
		{
			return go.transform.parent == null ? go.name : Path(go.transform.parent.gameObject) + "/" + go.name;
		}
	}

	public sealed class Coroutine
	{
		internal readonly Player.Routine routine;

		internal Coroutine(Player.Routine routine)
		{
			this.routine = routine;
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame
	{
	}

	public class AsyncOperation
	{
		public bool isDone { get; internal set; }
	}
}
