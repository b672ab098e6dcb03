// Engine stand-in (not the engine): the player loop. The host registers a scene builder, loads a
// scene, feeds touches and keys and runs frames of a fixed 1/50 s; each frame runs Start, FixedUpdate,
// the physics and its triggers, Update, the coroutines, the Destroys that are due and a pending
// LoadLevel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		public const float deltaTime = 0.02f;
		public static Action<int> BuildScene;
		public static int loadedLevel = -1;
		public static int frame;
		public static bool quit;
		public static readonly List<Touch> touches = new List<Touch>();
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static bool building;
		internal static int? pendingLevel;
		static int frames;
		static readonly List<Tuple<float, Object>> destroys = new List<Tuple<float, Object>>();
		static readonly List<Routine> routines = new List<Routine>();
		static HashSet<Tuple<Collider2D, Collider2D>> contacts = new HashSet<Tuple<Collider2D, Collider2D>>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int frame;
			public float time;
		}

		public static float time { get { return frames * deltaTime; } }

		// A prefab: an object kept outside the scene, to be instantiated.
		public static GameObject Prefab(string name)
		{
			return new GameObject(name, false);
		}

		// Clears the scene and has the host build the given one.
		public static void Load(int level)
		{
			foreach (var o in objects)
				o.destroyed = true;
			objects.Clear();
			destroys.Clear();
			routines.Clear();
			contacts.Clear();
			pendingLevel = null;
			quit = false;
			frame = 0;
			loadedLevel = level;
			Console.WriteLine("loaded scene " + level);
			building = true;
			BuildScene(level);
			building = false;
			foreach (var o in objects.Where(o => o.transform.parent == null).ToArray())
				Wake(o);
		}

		public static void Frame()
		{
			frames++;
			frame++;
			foreach (var b in Scripts())
			{
				if (!b.started)
				{
					b.started = true;
					Call(b, "Start");
				}
			}
			Run("FixedUpdate");
			foreach (var body in objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<Rigidbody2D>()).ToArray())
				body.Step();
			Triggers();
			Run("Update");
			foreach (var r in routines.ToArray())
			{
				if (!r.owner || !r.owner.gameObject.activeInHierarchy)
					routines.Remove(r);
				else if (frame >= r.frame && time >= r.time - 0.0001f)
					Advance(r);
			}
			foreach (var d in destroys.Where(d => d.Item1 <= time + 0.0001f).ToArray())
			{
				destroys.Remove(d);
				if (d.Item2)
				{
					Console.WriteLine("destroyed " + d.Item2.name);
					Remove((GameObject)d.Item2);
				}
			}
			if (pendingLevel != null)
				Load(pendingLevel.Value);
		}

		// The scripts that get calls: enabled, on active objects.
		static MonoBehaviour[] Scripts()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(b => b.enabled).ToArray();
		}

		static void Run(string method)
		{
			foreach (var b in Scripts())
				if (b && b.started && b.gameObject.activeInHierarchy)
					Call(b, method);
		}

		// Sends OnTriggerEnter2D to both objects when two colliders, one of them a trigger, begin to
		// overlap.
		static void Triggers()
		{
			var now = new HashSet<Tuple<Collider2D, Collider2D>>();
			var all = Physics2D.Colliders();
			for (int i = 0; i < all.Length; i++)
			{
				for (int j = i + 1; j < all.Length; j++)
				{
					BoxCollider2D a = all[i], b = all[j];
					if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject && a.Overlaps(b))
					{
						var pair = Tuple.Create<Collider2D, Collider2D>(a, b);
						now.Add(pair);
						if (!contacts.Contains(pair))
						{
							Send(a.gameObject, "OnTriggerEnter2D", b);
							Send(b.gameObject, "OnTriggerEnter2D", a);
						}
					}
				}
			}
			contacts = now;
		}

		internal static object Call(MonoBehaviour b, string method, params object[] args)
		{
			var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return null;
			try
			{
				return m.Invoke(b, m.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		internal static void Send(GameObject o, string method, object arg)
		{
			foreach (var b in o.GetComponents<MonoBehaviour>())
				Call(b, method, arg);
		}

		// Awake (once) and OnEnable for the scripts of an object that has become active, and of its
		// active children; particle systems start playing.
		internal static void Wake(GameObject o)
		{
			if (!o.activeInHierarchy)
				return;
			foreach (var c in o.components.ToArray())
				Wake(c);
			foreach (var child in o.transform.children.ToArray())
				Wake(child.gameObject);
		}

		internal static void Wake(Component c)
		{
			var b = c as MonoBehaviour;
			if (b != null && !b.awoken)
			{
				b.awoken = true;
				Call(b, "Awake");
			}
			if (b != null && b.enabled)
				Call(b, "OnEnable");
			var p = c as ParticleSystem;
			if (p != null && p.playOnAwake)
				p.Play(false);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			var r = new Routine { owner = owner, steps = steps };
			routines.Add(r);
			Advance(r);
		}

		// Runs a coroutine to its next yield: null waits a frame, WaitForSeconds its time.
		static void Advance(Routine r)
		{
			if (!r.steps.MoveNext())
			{
				routines.Remove(r);
				return;
			}
			var wait = r.steps.Current as WaitForSeconds;
			r.frame = frame + 1;
			r.time = wait == null ? 0 : time + wait.seconds;
		}

		internal static void Destroy(Object obj, float t)
		{
			destroys.Add(Tuple.Create(time + t, obj));
		}

		static void Remove(GameObject o)
		{
			o.destroyed = true;
			objects.Remove(o);
			foreach (var c in o.components)
				c.destroyed = true;
			foreach (var child in o.transform.children.ToArray())
				Remove(child.gameObject);
			o.transform.parent = null;
		}

		// A copy of an object, its components and its children, added to the scene.
		internal static GameObject Clone(GameObject original, Transform parent)
		{
			var copy = new GameObject(parent == null ? original.name + "(Clone)" : original.name) { tag = original.tag, layer = original.layer, activeSelf = original.activeSelf };
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localScale = original.transform.localScale;
			copy.transform.eulerAngles = original.transform.eulerAngles;
			foreach (var c in original.components.Skip(1))
			{
				var k = (Component)c.Copy();
				k.gameObject = copy;
				var b = k as MonoBehaviour;
				if (b != null)
					b.awoken = b.started = false;
				copy.components.Add(k);
			}
			foreach (var child in original.transform.children)
				Clone(child.gameObject, copy.transform);
			return copy;
		}

		internal static void Created(GameObject copy)
		{
			Console.WriteLine("created " + copy.name);
			Wake(copy);
		}
	}
}
