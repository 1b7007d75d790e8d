// Stand-in for the Unity engine's frame loop, which the start (example/) and the tests drive: the scene's
// objects, and each frame the scripts' messages, gravity, trigger contacts, coroutines, destroys and level load.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly HashSet<GameObject> destroyed = new HashSet<GameObject>(), kept = new HashSet<GameObject>();
		internal static string levelToLoad;
		static readonly List<Routine> routines = new List<Routine>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		static float clock;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wakeAt;
		}

		// A scene of the given level that holds only the objects kept across loads, with no input; the time scale
		// stays as it was, as it does across levels.
		public static void NewScene(string level)
		{
			objects.RemoveAll(o => !kept.Contains(o));
			destroyed.Clear();
			routines.RemoveAll(r => !objects.Contains(r.owner.gameObject));
			touching.Clear();
			levelToLoad = null;
			clock = 0;
			Application.loadedLevelName = level;
			Input.mousePosition = new Vector3();
			Input.pressed = Input.released = false;
		}

		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			foreach (MonoBehaviour behaviour in Active<MonoBehaviour>())
			{
				if (!behaviour.started && behaviour.gameObject.activeInHierarchy)
				{
					behaviour.started = true;
					Send(behaviour, "Start");
				}
			}
			if (Time.timeScale > 0)
			{
				foreach (MonoBehaviour behaviour in Active<MonoBehaviour>())
					Send(behaviour, "FixedUpdate");
				foreach (Rigidbody2D body in Active<Rigidbody2D>())
				{
					body.fallSpeed += 9.81f * body.gravityScale * Time.deltaTime;
					body.transform.position.y -= body.fallSpeed * Time.deltaTime;
				}
				Triggers();
			}
			foreach (MonoBehaviour behaviour in Active<MonoBehaviour>())
				Send(behaviour, "Update");
			foreach (Routine routine in routines.ToArray())
			{
				if (routine.owner.gameObject.activeInHierarchy && clock >= routine.wakeAt)
					Resume(routine);
			}

			objects.RemoveAll(destroyed.Contains);
			destroyed.Clear();
			if (levelToLoad != null)
			{
				objects.RemoveAll(o => !kept.Contains(o));
				Application.loadedLevelName = levelToLoad;
				levelToLoad = null;
			}
			routines.RemoveAll(r => !objects.Contains(r.owner.gameObject));
			Input.pressed = Input.released = false;
		}

		// OnTriggerEnter2D to both objects of each pair of boxes that begin to overlap.
		static void Triggers()
		{
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			List<Collider2D> boxes = Active<Collider2D>();
			for (int i = 0; i < boxes.Count; i++)
			{
				for (int j = i + 1; j < boxes.Count; j++)
				{
					Collider2D a = boxes[i], b = boxes[j];
					Vector3 p = a.transform.position, q = b.transform.position;
					if (a.gameObject != b.gameObject && System.Math.Abs(p.x - q.x) * 2 < a.size.x + b.size.x
						&& System.Math.Abs(p.y - q.y) * 2 < a.size.y + b.size.y)
						now.Add((a, b));
				}
			}
			foreach ((Collider2D a, Collider2D b) in now)
			{
				if (!touching.Contains((a, b)))
				{
					foreach (MonoBehaviour behaviour in Components<MonoBehaviour>(a.gameObject))
						Send(behaviour, "OnTriggerEnter2D", b);
					foreach (MonoBehaviour behaviour in Components<MonoBehaviour>(b.gameObject))
						Send(behaviour, "OnTriggerEnter2D", a);
				}
			}
			touching = now;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			routines.Add(routine);
			Resume(routine);
		}

		// Runs the coroutine to its next yield; a WaitForSeconds holds it for that much scaled time.
		static void Resume(Routine routine)
		{
			if (!routine.body.MoveNext())
				routines.Remove(routine);
			else if (routine.body.Current is WaitForSeconds wait)
				routine.wakeAt = clock + wait.seconds;
		}

		// The scripts' message methods are private, so they are found by name.
		static void Send(MonoBehaviour behaviour, string message, params object[] args)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null && behaviour.gameObject.activeInHierarchy)
				method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		static List<T> Components<T>(GameObject obj) where T : Component
		{
			List<T> found = new List<T>();
			foreach (Component component in obj.components)
			{
				if (component is T t)
					found.Add(t);
			}
			return found;
		}

		// The components of type T on active scene objects, as they are now.
		internal static List<T> Active<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (GameObject obj in objects.ToArray())
			{
				if (obj.activeInHierarchy)
					found.AddRange(Components<T>(obj));
			}
			return found;
		}
	}
}
