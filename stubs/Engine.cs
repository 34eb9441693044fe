// Host side of the Unity 4 stand-in: the frame loop, the scene registry, input, and what was drawn
// and played. The example and the tests call it, as Unity itself would drive the scripts; the
// game's scripts never do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Every Step advances time by exactly 1/60 s times timeScale. Unity's Time.deltaTime
		/// follows the real length of each frame instead.
		/// </summary>
		const float FrameTime = 1 / 60f;
		internal class Routine { public MonoBehaviour owner; public IEnumerator body; public double at; public int frame; public bool dead; }
		internal class Call { public MonoBehaviour owner; public string method; public double at; public float rate; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(Object obj, double at)> doomed = new List<(Object, double)>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Call> invokes = new List<Call>();
		static readonly Dictionary<int, (string name, Action build)> levels = new Dictionary<int, (string, Action)>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		internal static object pendingLevel;
		internal static double now;
		internal static float realTime;

		// What GUI drew in the last frame, the clips played and the script exceptions since Reset.
		public static readonly List<Drawn> Drawn = new List<Drawn>();
		public static readonly List<string> Played = new List<string>();
		public static readonly List<string> Errors = new List<string>();

		public static void Reset()
		{
			Unload();
			now = realTime = 0;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			Time.frameCount = 0;
			PlayerPrefs.DeleteAll();
			Input.keys.Clear();
			Input.held = Input.wasHeld = Input.down = Input.tap = false;
			Input.pointer = Input.last = Vector3.zero;
			GUI.skin = null;
			Drawn.Clear();
			Played.Clear();
			Errors.Clear();
			pendingLevel = null;
			Screen.width = 1280;
			Screen.height = 720;
			Application.platform = RuntimePlatform.Android;
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
			AudioListener.volume = 1;
			StartApp.StartAppWrapper.inits = StartApp.StartAppWrapper.loads = StartApp.StartAppWrapper.shows = 0;
			HeyzapAds.starts = HZInterstitialAd.shows = 0;
		}

		public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }
		public static void SetPlatform(RuntimePlatform platform) { Application.platform = platform; }

		// The builder that makes a level's scene, as Unity's build settings list the scenes.
		public static void Register(int index, string name, Action build) { levels[index] = (name, build); }

		// Loads a level now: the scene's objects go, and the level's builder makes the new scene.
		public static void Load(object level)
		{
			var entry = levels.FirstOrDefault(l => level is int ? l.Key == (int)level : l.Value.name == (string)level);
			if (entry.Value.build == null)
			{
				Debug.Log("Level '" + level + "' couldn't be loaded: it is not registered.");
				return;
			}
			Unload();
			Application.loadedLevel = entry.Key;
			Application.loadedLevelName = entry.Value.name;
			entry.Value.build();
		}
		static void Unload()
		{
			foreach (GameObject g in objects.ToList()) Kill(g);
			objects.Clear();
			doomed.Clear();
			routines.Clear();
			invokes.Clear();
			touching.Clear();
		}

		// Keeps an object and its children out of the scene, to be copied by Instantiate.
		public static GameObject Prefab(GameObject g)
		{
			g.prefab = true;
			return g;
		}

		public static void Tap(float x, float y) { Hold(x, y); Input.tap = true; }
		public static void Hold(float x, float y)
		{
			Input.down |= !Input.held;
			Input.held = true;
			Input.pointer = new Vector3(x, y, 0);
		}
		public static void Release() { Input.held = false; }
		public static void Key(KeyCode key) { Input.keys.Add(key); }

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--) Step();
		}

		public static void Step()
		{
			Input.BeginFrame();
			Time.deltaTime = FrameTime * Time.timeScale;
			now += Time.deltaTime;
			realTime += FrameTime;
			Time.frameCount++;
			foreach (MonoBehaviour b in Scripts())
				if (!b.started && Running(b)) { b.started = true; Send(b, "Start"); }
			foreach (MonoBehaviour b in Scripts()) if (b.started && Running(b)) Send(b, "Update");
			RunRoutines();
			RunInvokes();
			foreach (GameObject g in Live().ToList())
				foreach (Animation a in g.components.OfType<Animation>().ToList()) if (a.enabled && !a.destroyed) a.Advance(Time.deltaTime);
			Touch();
			RaycastHit hit;
			// OnMouseDown is sent only on the frame a press begins. Unlike Unity, this loop never
			// sends OnMouseUp, OnMouseDrag or OnMouseEnter.
			if (Input.down && Camera.main != null && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
				SendAll(hit.collider.gameObject, "OnMouseDown");
			Drawn.Clear();
			foreach (MonoBehaviour b in Scripts())
				if (b.started && Running(b)) { GUI.matrix = Matrix4x4.identity; Send(b, "OnGUI"); }
			foreach (var d in doomed.ToList())
				if (d.at <= now + 1e-4) { doomed.Remove(d); Kill(d.obj); }
			if (pendingLevel != null)
			{
				object level = pendingLevel;
				pendingLevel = null;
				Load(level);
			}
			Input.EndFrame();
		}

		public static IEnumerable<GameObject> Live() { return objects.Where(g => g.live); }
		internal static IEnumerable<Collider> Colliders()
		{
			return Live().SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed);
		}
		static List<MonoBehaviour> Scripts() { return Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList(); }
		static bool Running(MonoBehaviour b) { return b.enabled && !b.destroyed && b.gameObject.live; }

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Resume(r);
		}
		static void Resume(Routine r)
		{
			bool more = false;
			try { more = r.body.MoveNext(); }
			catch (Exception e) { Error(e); }
			if (!more) { r.dead = true; return; }
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.at = now + (wait == null ? 0 : wait.seconds);
			r.frame = Time.frameCount;
		}
		// Coroutines and Invokes keep game time: they stand still while the time scale is 0.
		static void RunRoutines()
		{
			foreach (Routine r in routines.ToList())
				if (!r.dead && r.frame < Time.frameCount && r.at <= now + 1e-4)
				{
					if (r.owner == null) r.dead = true;
					else Resume(r);
				}
			routines.RemoveAll(r => r.dead);
		}
		static void RunInvokes()
		{
			foreach (Call c in invokes.ToList())
			{
				if (c.at > now + 1e-4) continue;
				if (c.rate <= 0 || c.owner == null) invokes.Remove(c);
				else c.at += c.rate;
				if (c.owner != null && !Send(c.owner, c.method))
					Debug.Log("Trying to Invoke method: " + c.owner.GetType().Name + "." + c.method + " couldn't be called.");
			}
		}

		// Colliders that begin or end touching send OnTriggerEnter / OnTriggerExit (either one a
		// trigger) or OnCollisionEnter (neither) to the scripts on both objects.
		static void Touch()
		{
			// Unlike Unity, no Rigidbody is needed for these messages, and the test is an overlap
			// of bounding boxes. OnTriggerStay, OnCollisionStay and OnCollisionExit are never
			// sent.
			List<Collider> all = Colliders().ToList();
			var touchingNow = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
					if (all[i].gameObject != all[j].gameObject && Overlap(all[i], all[j])) touchingNow.Add((all[i], all[j]));
			foreach (var p in touchingNow.Where(p => !touching.Contains(p)).ToList())
			{
				if (p.Item1.isTrigger || p.Item2.isTrigger)
				{
					SendAll(p.Item1.gameObject, "OnTriggerEnter", p.Item2);
					SendAll(p.Item2.gameObject, "OnTriggerEnter", p.Item1);
				}
				else
				{
					SendAll(p.Item1.gameObject, "OnCollisionEnter", new Collision { collider = p.Item2 });
					SendAll(p.Item2.gameObject, "OnCollisionEnter", new Collision { collider = p.Item1 });
				}
			}
			foreach (var p in touching.Where(p => !touchingNow.Contains(p) && (p.Item1.isTrigger || p.Item2.isTrigger)).ToList())
				if (all.Contains(p.Item1) && all.Contains(p.Item2))
				{
					SendAll(p.Item1.gameObject, "OnTriggerExit", p.Item2);
					SendAll(p.Item2.gameObject, "OnTriggerExit", p.Item1);
				}
			touching = touchingNow;
		}
		static bool Overlap(Collider a, Collider b)
		{
			Vector3 aLo = a.min, aHi = a.max, bLo = b.min, bHi = b.max;
			for (int i = 0; i < 3; i++) if (aHi[i] < bLo[i] || bHi[i] < aLo[i]) return false;
			return true;
		}

		internal static void SendAll(GameObject g, string method, params object[] args)
		{
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList()) Send(b, method, args);
		}
		// Calls the script's method of that name, private ones and those of its base classes too,
		// taking the arguments given, or none where the method takes none and one was offered. A
		// script's exception is printed and noted, and the frame goes on, as in Unity.
		internal static bool Send(Component c, string method, params object[] args)
		{
			var key = (c.GetType(), method, args.Length);
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (Type t = c.GetType(); m == null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(x => x.Name == method && (x.GetParameters().Length == args.Length || args.Length == 1 && x.GetParameters().Length == 0))
						.OrderByDescending(x => x.GetParameters().Length).FirstOrDefault();
				methods[key] = m;
			}
			if (m == null) return false;
			try { m.Invoke(c, m.GetParameters().Length == 0 ? null : args); }
			catch (TargetInvocationException e) { Error(e.InnerException); }
			return true;
		}
		static void Error(Exception e)
		{
			Console.WriteLine(e);
			Errors.Add(e.ToString());
		}

		internal static Object Clone(Object original)
		{
			GameObject source = original is GameObject ? (GameObject)original : ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = CloneTree(source, null, map);
			copy.name = source.name + "(Clone)";
			foreach (Component c in map.Values.OfType<Component>())
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						Object v = f.GetValue(c) as Object;
						if ((object)v != null && map.ContainsKey(v)) f.SetValue(c, map[v]);
					}
			foreach (MonoBehaviour b in map.Values.OfType<MonoBehaviour>()) Send(b, "Awake");
			return map[original];
		}
		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(source.name, false) { tag = source.tag, active = source.active };
			map[source] = g;
			foreach (Component c in source.components.Where(c => !c.destroyed))
			{
				Component copy = c is Transform ? ((Transform)c).Copy(parent) : (Component)c.Copy();
				copy.Copied();
				if (copy is MonoBehaviour) ((MonoBehaviour)copy).started = false;
				copy.gameObject = g;
				g.components.Add(copy);
				map[c] = copy;
			}
			g.transform = (Transform)map[source.transform];
			foreach (Transform child in source.transform.children.ToList()) CloneTree(child.gameObject, g.transform, map);
			return g;
		}

		static void Kill(Object obj)
		{
			if (obj.destroyed) return;
			obj.destroyed = true;
			if (obj is Component) { ((Component)obj).gameObject.components.Remove((Component)obj); return; }
			GameObject g = (GameObject)obj;
			foreach (Component part in g.components) part.destroyed = true;
			foreach (Transform child in g.transform.children.ToList()) Kill(child.gameObject);
			if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
			objects.Remove(g);
		}
	}
}
