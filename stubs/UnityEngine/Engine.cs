// Stand-in for the Unity engine's player loop and mouse input. The host (the example program or a
// test) builds a scene's objects, sets the mouse with Mouse and runs frames with Frame.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double resumeAt;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static double time;
		static bool wasHeld;

		/// <summary>
		/// Runs one frame: Start before a behaviour's first Update, then Update, then the
		/// coroutines that are due, then OnGUI, on active objects and enabled behaviours only.
		/// </summary>
		public static void Frame (float deltaTime)
		{
			Time.deltaTime = deltaTime;
			time += deltaTime;
			Input.down = Input.held && !wasHeld;
			Input.up = !Input.held && wasHeld;
			wasHeld = Input.held;

			foreach (MonoBehaviour behaviour in Live ())
				if (started.Add (behaviour))
					Call (behaviour, "Start");
			foreach (MonoBehaviour behaviour in Live ())
				Call (behaviour, "Update");
			foreach (Routine routine in routines.ToList ())
				if (time >= routine.resumeAt && routine.owner.gameObject.activeInHierarchy)
					Step (routine);
			foreach (MonoBehaviour behaviour in Live ())
				Call (behaviour, "OnGUI");
		}

		public static void Mouse (Vector3 screenPosition, bool held)
		{
			Input.mousePosition = screenPosition;
			Input.held = held;
		}

		/// <summary>Ends every object, coroutine and tween, for a new scene.</summary>
		public static void Clear ()
		{
			objects.Clear ();
			started.Clear ();
			routines.Clear ();
			Input.held = wasHeld = false;
		}

		static List<MonoBehaviour> Live ()
		{
			return objects.Where (o => o.activeInHierarchy)
				.SelectMany (o => o.components.OfType<MonoBehaviour> ())
				.Where (b => b.enabled).ToList ();
		}

		internal static void Call (Component component, string method)
		{
			component.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				?.Invoke (component, null);
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			routines.Add (routine);
			Step (routine);
		}

		static void Step (Routine routine)
		{
			if (!routine.body.MoveNext ()) {
				routines.Remove (routine);
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.resumeAt = time + (wait == null ? 0 : wait.seconds);
		}
	}

	public static class Input
	{
		internal static bool held, down, up;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && down;
		}

		public static bool GetMouseButtonUp (int button)
		{
			return button == 0 && up;
		}

		public static bool GetMouseButton (int button)
		{
			return button == 0 && held;
		}
	}
}
