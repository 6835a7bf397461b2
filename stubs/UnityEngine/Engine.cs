// Stand-in for the Unity engine (not Unity): the loop that Unity runs. It holds the current
// level's objects, runs frames of 1/60 s, carries the pointer and sends the engine's messages
// by name, as Unity does. The game's start (play/) builds the levels and drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
	public static class Engine
	{
		sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double at;
			public int frame;
			public bool done;
		}

		/// <summary>Builds level n in code: the start sets it.</summary>
		public static Action<int> Levels;
		public static int Level { get; private set; }
		public static bool HasQuit { get; internal set; }
		/// <summary>Exceptions thrown by the scripts: each is printed and the frame goes on, as in Unity.</summary>
		public static int Exceptions { get; private set; }

		internal static Vector3 mouse;
		internal static bool held, released;
		internal static int pendingLevel = -1;

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static bool building;
		static GameObject pressed;
		static bool mouseTarget;
		static int frame;
		static double now;

		/// <summary>Replaces the level with level n, built whole before any Awake, as a scene loads.</summary>
		public static void Load(int level)
		{
			foreach (var g in objects) {
				g.destroyed = true;
				foreach (var c in g.components)
					c.destroyed = true;
			}
			objects.Clear();
			routines.Clear();
			doomed.Clear();
			touching.Clear();
			pressed = null;
			held = released = mouseTarget = false;
			pendingLevel = -1;
			HasQuit = false;
			Level = level;
			building = true;
			try {
				Levels(level);
			} finally {
				building = false;
			}
			foreach (var g in objects.ToArray())
				if (g.activeInHierarchy)
					Awaken(g);
		}

		/// <summary>One frame: Start, physics, Update, OnMouseDrag, coroutines, then Destroys and a level load.</summary>
		public static void Frame()
		{
			if (HasQuit)
				return;
			frame++;
			now = frame / 60.0;
			StartAwake();
			Physics();
			foreach (var b in Behaviours())
				if (b.started && Live(b))
					Call(b, "Update", null);
			if (held && mouseTarget && pressed != null)
				Send(pressed, "OnMouseDrag", null);
			foreach (var r in routines.ToArray()) {
				if (r.done)
					continue;
				if (r.owner.destroyed || !r.owner.go.activeInHierarchy)
					r.done = true;
				else if (frame > r.frame && now >= r.at - 1e-4)
					r.done = !Step(r);
			}
			routines.RemoveAll(r => r.done);
			released = false;
			foreach (var d in doomed.Where(d => d.Value <= now + 1e-4).ToList()) {
				doomed.Remove(d);
				DestroyNow(d.Key);
			}
			if (pendingLevel >= 0)
				Load(pendingLevel);
		}

		/// <summary>Start for each behaviour that is awake and not yet started, as a frame begins.</summary>
		static void StartAwake()
		{
			foreach (var b in Behaviours())
				if (!b.started && b.awoken && Live(b)) {
					b.started = true;
					Call(b, "Start", null);
				}
		}

		/// <summary>The pointer goes onto a world point and presses the object there, after the behaviours
		/// not yet started have had Start, as input comes after a frame's Start: OnMouseDown comes only
		/// where the point lies in its collider's box, and off the screen the press hits nothing.</summary>
		public static void Press(GameObject g, Vector3 at)
		{
			StartAwake();
			Point(at);
			held = true;
			pressed = g;
			mouseTarget = false;
			if (!g.activeInHierarchy || mouse.x < 0 || mouse.x > Screen.width || mouse.y < 0 || mouse.y > Screen.height)
				return;
			var box = g.GetComponent<BoxCollider>();
			Vector3 centre = g.transform.position;
			if (box != null && box.enabled && Math.Abs(at.x - centre.x) <= box.size.x / 2 && Math.Abs(at.y - centre.y) <= box.size.y / 2) {
				mouseTarget = true;
				Send(g, "OnMouseDown", null);
			}
			foreach (var c in g.components.ToArray())
				if (c is IPointerDownHandler handler && !c.destroyed) {
					try {
						handler.OnPointerDown(new PointerEventData());
					} catch (Exception e) {
						Report(c, "OnPointerDown", e);
					}
				}
		}

		/// <summary>Moves the pointer onto a world point.</summary>
		public static void Point(Vector3 world)
		{
			Vector3 screen = Camera.main.WorldToScreenPoint(world);
			mouse = new Vector3(screen.x, screen.y, 0);
		}

		/// <summary>Ends the press; GetMouseButtonUp holds for the next frame.</summary>
		public static void Release()
		{
			if (!held)
				return;
			held = false;
			released = true;
			if (mouseTarget && pressed != null)
				Send(pressed, "OnMouseUp", null);
			pressed = null;
			mouseTarget = false;
		}

		/// <summary>The first object of the level with that name, active or not.</summary>
		public static GameObject FindAny(string name)
		{
			return objects.FirstOrDefault(g => g.name == name);
		}

		/// <summary>Takes the object out of the level: it stays only to be copied by Instantiate.</summary>
		public static void KeepAsPrefab(GameObject g)
		{
			foreach (var o in Subtree(g))
				objects.Remove(o);
		}

		internal static void Register(GameObject g)
		{
			objects.Add(g);
		}

		internal static GameObject Find(string name)
		{
			return objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		internal static void Added(Component c)
		{
			if (!building && objects.Contains(c.go) && c.go.activeInHierarchy)
				Awaken(c.go);
		}

		internal static void ActiveChanged(GameObject g)
		{
			if (building)
				return;
			if (g.activeInHierarchy) {
				foreach (var o in Subtree(g))
					if (o.activeInHierarchy)
						Awaken(o);
			} else {
				foreach (var r in routines)
					if (!r.owner.go.activeInHierarchy)
						r.done = true;
			}
		}

		static void Awaken(GameObject g)
		{
			foreach (var c in g.components.ToArray())
				if (!c.awoken) {
					c.awoken = true;
					if (c is MonoBehaviour)
						Call(c, "Awake", null);
				}
		}

		static IEnumerable<GameObject> Subtree(GameObject g)
		{
			yield return g;
			foreach (var child in g.transform.children.ToArray())
				foreach (var o in Subtree(child.gameObject))
					yield return o;
		}

		static bool Live(MonoBehaviour b)
		{
			return !b.destroyed && b.enabled && b.go.activeInHierarchy;
		}

		static List<MonoBehaviour> Behaviours()
		{
			var list = new List<MonoBehaviour>();
			foreach (var g in objects)
				if (g.activeInHierarchy)
					foreach (var c in g.components)
						if (c is MonoBehaviour m)
							list.Add(m);
			return list;
		}

		internal static void Destroy(Object obj, float delay)
		{
			if (!ReferenceEquals(obj, null))
				doomed.Add(new KeyValuePair<Object, double>(obj, now + delay));
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed)
				return;
			if (obj is GameObject g) {
				g.transform.SetParent(null);
				foreach (var o in Subtree(g).ToList()) {
					o.destroyed = true;
					foreach (var c in o.components)
						c.destroyed = true;
					objects.Remove(o);
				}
			} else if (obj is Component c) {
				c.destroyed = true;
				c.go.components.Remove(c);
			} else {
				obj.destroyed = true;
			}
		}

		internal static GameObject Instantiate(GameObject original, Vector3 position)
		{
			var copy = Clone(original, null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			foreach (var o in Subtree(copy))
				if (o.activeInHierarchy)
					Awaken(o);
			return copy;
		}

		static GameObject Clone(GameObject original, Transform parent)
		{
			var copy = new GameObject(original.name);
			copy.tag = original.tag;
			copy.transform.SetParent(parent);
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localScale = original.transform.localScale;
			copy.transform.eulerAngles = original.transform.eulerAngles;
			foreach (var c in original.components)
				if (!(c is Transform) && !c.destroyed) {
					var k = c.Copy();
					k.go = copy;
					k.awoken = false;
					if (k is MonoBehaviour m)
						m.started = false;
					copy.components.Add(k);
				}
			foreach (var child in original.transform.children)
				Clone(child.gameObject, copy.transform);
			if (!original.activeSelf)
				copy.SetActive(false);
			return copy;
		}

		/// <summary>Sends a message to the scripts of an active object, as SendMessage does.</summary>
		internal static void Send(GameObject g, string method, object arg)
		{
			if (g.destroyed || !g.activeInHierarchy)
				return;
			foreach (var c in g.components.ToArray())
				if (c is MonoBehaviour && !c.destroyed)
					Call(c, method, arg);
		}

		/// <summary>Calls a method by name, private ones too; one that returns IEnumerator runs as a coroutine.</summary>
		internal static object Call(Component target, string method, object arg)
		{
			var key = (target.GetType(), method);
			if (!methods.TryGetValue(key, out MethodInfo m)) {
				for (var t = target.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == method);
				methods[key] = m;
			}
			if (m == null)
				return null;
			object result;
			try {
				var parameters = m.GetParameters();
				object[] args = null;
				if (parameters.Length == 1) {
					Type type = parameters[0].ParameterType;
					args = new[] { arg == null || type.IsInstanceOfType(arg) ? arg : Convert.ChangeType(arg, type, CultureInfo.InvariantCulture) };
				}
				result = m.Invoke(target, args);
			} catch (Exception e) {
				Report(target, method, e is TargetInvocationException ? e.InnerException : e);
				return null;
			}
			if (result is IEnumerator routine)
				StartCoroutine((MonoBehaviour)target, routine);
			return result;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			if (Step(r))
				routines.Add(r);
		}

		/// <summary>Runs a coroutine to its next yield; false once it has ended.</summary>
		static bool Step(Routine r)
		{
			try {
				if (!r.body.MoveNext())
					return false;
			} catch (Exception e) {
				Report(r.owner, "coroutine", e);
				return false;
			}
			r.frame = frame;
			r.at = r.body.Current is WaitForSeconds wait ? now + wait.seconds : now;
			return true;
		}

		static void Report(Component target, string method, Exception e)
		{
			Exceptions++;
			Console.WriteLine("Exception in " + target.GetType().Name + "." + method + ": " + e.GetType().Name + ": " + e.Message);
		}

		/// <summary>Rigidbodies move; trigger overlaps that begin send OnTriggerEnter to both objects;
		/// a playing ParticleSystem with a collider sends OnParticleCollision for each solid collider it overlaps.</summary>
		static void Physics()
		{
			float dt = Time.deltaTime;
			var boxes = new List<BoxCollider>();
			foreach (var g in objects) {
				if (!g.activeInHierarchy)
					continue;
				foreach (var c in g.components)
					if (c is Rigidbody body && !body.isKinematic && !body.destroyed) {
						if (body.useGravity)
							body.velocity = body.velocity + new Vector3(0, -9.81f, 0) * dt;
						g.transform.position = g.transform.position + body.velocity * dt;
						g.transform.eulerAngles = g.transform.eulerAngles + body.angularVelocity * (57.29578f * dt);
					} else if (c is BoxCollider box && box.enabled && !box.destroyed) {
						boxes.Add(box);
					}
			}
			var centres = boxes.ToDictionary(b => b, b => b.transform.position);
			boxes.Sort((a, b) => (centres[a].x - a.size.x / 2).CompareTo(centres[b].x - b.size.x / 2));
			var overlapping = new HashSet<(Collider, Collider)>();
			var enters = new List<(Collider, Collider)>();
			var hits = new List<(GameObject, GameObject)>();
			for (int i = 0; i < boxes.Count; i++) {
				BoxCollider a = boxes[i];
				Vector3 pa = centres[a];
				for (int j = i + 1; j < boxes.Count; j++) {
					BoxCollider b = boxes[j];
					Vector3 pb = centres[b];
					if (pb.x - b.size.x / 2 >= pa.x + a.size.x / 2)
						break;
					if (Math.Abs(pa.y - pb.y) >= (a.size.y + b.size.y) / 2)
						continue;
					if (a.isTrigger || b.isTrigger) {
						overlapping.Add((a, b));
						overlapping.Add((b, a));
						if (!touching.Contains((a, b)))
							enters.Add((a, b));
					}
					if (!b.isTrigger && Spraying(a))
						hits.Add((a.gameObject, b.gameObject));
					if (!a.isTrigger && Spraying(b))
						hits.Add((b.gameObject, a.gameObject));
				}
			}
			touching = overlapping;
			foreach (var (a, b) in enters) {
				Send(a.gameObject, "OnTriggerEnter", b);
				Send(b.gameObject, "OnTriggerEnter", a);
			}
			foreach (var (source, other) in hits)
				Send(source, "OnParticleCollision", other);
		}

		static bool Spraying(Collider c)
		{
			var particles = c.GetComponent<ParticleSystem>();
			return particles != null && particles.isPlaying;
		}
	}
}
