// Stand-in for the Unity engine's components and services that the scripts call (Camera, Screen,
// SpriteRenderer, ParticleSystem, audio, Animator, GUI, PlayerPrefs, scene loading, URLs,
// WaitForSeconds, inspector attributes). Nothing is rendered: what a device would show a person,
// a sound, a scene load or a URL, is printed as one line.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	// An orthographic camera looking down the z axis.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main {
			get { return Engine.objects.Where (o => o.activeInHierarchy).Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null); }
		}

		float UnitsPerPixel { get { return orthographicSize * 2 / Screen.height; } }

		public Vector3 ScreenToWorldPoint (Vector3 screen)
		{
			Vector3 eye = transform.position;
			return new Vector3 (eye.x + (screen.x - Screen.width / 2f) * UnitsPerPixel,
				eye.y + (screen.y - Screen.height / 2f) * UnitsPerPixel, eye.z + screen.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 world)
		{
			Vector3 eye = transform.position;
			return new Vector3 ((world.x - eye.x) / UnitsPerPixel + Screen.width / 2f,
				(world.y - eye.y) / UnitsPerPixel + Screen.height / 2f, world.z - eye.z);
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 here, while Unity reports the real screen's size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public class SpriteRenderer : Component
	{
		public Vector2 size;
		public int sortingOrder;

		public Bounds bounds {
			get {
				Vector3 scale = transform.localScale;
				return new Bounds (transform.position, new Vector3 (size.x * Math.Abs (scale.x), size.y * Math.Abs (scale.y), 0));
			}
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = clip != null;
			Console.WriteLine ("sound: play " + (clip == null ? "nothing" : clip.name));
		}

		public void Stop ()
		{
			isPlaying = false;
			Console.WriteLine ("sound: stop");
		}

		public void PlayOneShot (AudioClip oneShot)
		{
			Console.WriteLine ("sound: one shot " + (oneShot == null ? "nothing" : oneShot.name));
		}
	}

	public class Animator : Behaviour
	{
	}

	public class Texture2D : Object
	{
	}

	public static class GUI
	{
		public static Color color = new Color (1, 1, 1, 1);
		public static int depth;

		// The renderer isn't rebuilt: nothing is drawn.
		public static void DrawTexture (Rect position, Texture2D image)
		{
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory only, so values are lost when the process ends; Unity's PlayerPrefs are
		/// saved between runs.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			int value;
			return ints.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}
	}

	public static class Application
	{
		public static void OpenURL (string url)
		{
			Console.WriteLine ("url: open " + url);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class RangeAttribute : Attribute
	{
		public RangeAttribute (float min, float max)
		{
		}
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute (string header)
		{
		}
	}

	public class SpaceAttribute : Attribute
	{
		public SpaceAttribute (float height)
		{
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// Only prints the index: no scene is loaded and the current objects stay, unlike Unity.
		/// </summary>
		public static void LoadSceneAsync (int sceneBuildIndex)
		{
			System.Console.WriteLine ("scene: load build index " + sceneBuildIndex);
		}
	}
}

namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}

namespace UnityEngine.Advertisements
{
	// Stand-in for Unity Ads: ready once initialized with a game id; showing prints a line.
	public static class Advertisement
	{
		static string gameId;

		public static bool isSupported { get { return true; } }

		public static void Initialize (string id)
		{
			gameId = id;
		}

		/// <summary>
		/// True as soon as any non-empty id is given, whereas Unity Ads is ready only once an ad
		/// has loaded.
		/// </summary>
		public static bool IsReady ()
		{
			return !string.IsNullOrEmpty (gameId);
		}

		public static void Show ()
		{
			System.Console.WriteLine ("unity ads: show an ad for game " + gameId);
		}
	}
}
