// The engine's part: builds each scene's objects with the stand-in engine, as Unity would load
// them, and sets the fields that the scene sets in the inspector. The art is blank: objects get
// names, positions and sprite sizes only. The example program and the tests both use it.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public const float FrameTime = 1 / 60f;

	public static readonly string[] Ingredients = { "ChocolatePan", "StrawBerryBowl", "IceBowl", "ChocolateBowl", "Milk", "Sugar", "AppleBowl", "BananaBowl", "MintBowl" };

	// The blender's layer children, one for each bowl and the milk.
	static readonly string[] Layers = { "StrawBerryBowl", "IceBowl", "ChocolateBowl", "AppleBowl", "BananaBowl", "MintBowl", "Milk" };

	static GameObject Make (string name, GameObject parent, float x, float y, float width = 0, float height = 0)
	{
		GameObject made = new GameObject (name);
		if (parent != null)
			made.transform.parent = parent.transform;
		made.transform.localPosition = new Vector3 (x, y, 0);
		if (width > 0)
			made.AddComponent<SpriteRenderer> ().size = new Vector2 (width, height);
		return made;
	}

	static AudioClip Clip (string name)
	{
		return new AudioClip { name = name };
	}

	static void MainCamera ()
	{
		Make ("Main Camera", null, 0, 0).AddComponent<Camera> ().transform.localPosition = new Vector3 (0, 0, -10);
	}

	public static void Run (float seconds)
	{
		for (int i = 0; i < Math.Round (seconds / FrameTime); i++)
			Engine.Frame (FrameTime);
	}

	// Runs frames until done holds, for at most the seconds given. Returns whether it holds.
	public static bool RunUntil (Func<bool> done, float seconds = 30)
	{
		for (int i = 0; i < seconds / FrameTime && !done (); i++)
			Engine.Frame (FrameTime);
		return done ();
	}

	// A player's drag: presses on the object, moves to the world point, lets go, a frame each.
	public static void Drag (GameObject item, Vector3 to)
	{
		foreach (var step in new[] { (item.transform.position, true), (to, true), (to, false) }) {
			Engine.Mouse (Camera.main.WorldToScreenPoint (step.Item1), step.Item2);
			Engine.Frame (FrameTime);
		}
	}

	public static SplashScript Splash ()
	{
		Engine.Clear ();
		GameObject logo = Make ("CompanyLogo", null, 0, 0, 4, 2);
		logo.AddComponent<Animator> ().enabled = false;
		new GameObject ("ScreenFader").AddComponent<ScreenFader> ().FadingTexture = new Texture2D ();
		SplashScript splash = new GameObject ("SplashScript").AddComponent<SplashScript> ();
		splash.companyLogo = logo;
		return splash;
	}

	// Sections given are marked done in PlayerPrefs and the others not.
	public static SelectionScene Selection (params int[] done)
	{
		Engine.Clear ();
		MainCamera ();
		SelectionScene menu = new GameObject ("SelectionScene").AddComponent<SelectionScene> ();
		menu.arrayOfSelectionButtons = new Button[5];
		for (int i = 0; i < 5; i++) {
			PlayerPrefs.SetInt ("Section" + i + "Done", done.Contains (i) ? 1 : 0);
			Button button = Make ("Section" + i, null, -6 + 3 * i, 0, 2, 2).AddComponent<Button> ();
			button.interactable = false;
			Make ("lockedImage", button.gameObject, 0, 0, 1, 1);
			menu.arrayOfSelectionButtons [i] = button;
		}
		Bar_OrderingScene.arrayOfSelectedPersonsNo = new[] { 4, 7, 2 };
		return menu;
	}

	// The blender scene with the ingredients named, all of them when none is.
	public static Bar_BlendingScene Blending (params string[] ingredients)
	{
		Engine.Clear ();
		MainCamera ();
		SoundManager sound = new GameObject ("SoundManager").AddComponent<SoundManager> ();
		sound.effectSource = sound.gameObject.AddComponent<AudioSource> ();
		sound.buttonClick = Clip ("ButtonClick");
		sound.hitPSEffect = Clip ("HitEffect");
		sound.arrayOfCheerUps = new[] { Clip ("WellDone"), Clip ("Yummy") };

		Bar_BlendingScene scene = new GameObject ("Bar_BlendingScene").AddComponent<Bar_BlendingScene> ();
		scene.pouringSound = Clip ("Pouring");
		scene.grinderSound = Clip ("Grinder");
		scene.iceCubeSound = Clip ("IceCubes");

		scene.blender = Make ("Blender", null, -0.31f, -0.7f, 1.6f, 2.6f);
		Make ("liquid", scene.blender, 0, -0.6f, 1.4f, 0);
		Make ("Cap", scene.blender, 2.55f, -0.61f, 0.8f, 0.3f).GetComponent<SpriteRenderer> ().sortingOrder = 2;
		Make ("PouringPS", scene.blender, -0.8f, 1.2f).AddComponent<ParticleSystem> ();
		foreach (string layer in Layers)
			Make (layer, scene.blender, 0, -0.9f, 1.4f, 0.4f).transform.localScale = new Vector3 (1, 0, 1);

		scene.glass = Make ("Glass", null, -6, -1.2f, 1, 1.5f);
		Make ("Drink", scene.glass, 0, -0.7f, 0.9f, 0);
		scene.blenderButton = Make ("BlenderButton", null, -4, 3.5f, 1, 1);
		scene.blenderButton.AddComponent<Button> ();
		Make ("OffSymbol", scene.blenderButton, 0, 0, 1, 1).SetActive (false);
		scene.blenderButton.SetActive (false);

		scene.indicator = Make ("Indicator", null, 0, 0.602f, 0.5f, 0.5f);
		scene.indicator.SetActive (false);
		scene.hitPS = Make ("HitPS", null, 0, 0).AddComponent<ParticleSystem> ();
		scene.fireworkPS = Make ("FireworkPS", null, 0, 0).AddComponent<ParticleSystem> ();
		scene.nextButton = Make ("NextButton", null, 7, -4, 1, 1);
		scene.nextButton.SetActive (false);

		foreach (string name in ingredients.Length == 0 ? Ingredients : ingredients) {
			int i = Array.IndexOf (Ingredients, name);
			GameObject item = Make (name, null, 3.5f + 1.8f * (i % 3), 3 - 2.5f * (i / 3), 1.2f, 1.2f);
			item.GetComponent<SpriteRenderer> ().sortingOrder = 5;
			Make ("PouringPS", item, -0.6f, 0.6f).AddComponent<ParticleSystem> ();
			if (name == "ChocolatePan")
				Make ("MeltedChocolate", item, 0, 0, 1, 0.5f);
			scene.arrayOfItemsToDrag.Add (item);
		}
		return scene;
	}

	// A new app start with a TsAdsManager in two scenes, one after the other.
	public static void Ads (AMPosition position, AccountName account, string unityGameId)
	{
		TsAdsManager.FirstTimeFlag = false;
		for (int scene = 0; scene < 2; scene++) {
			Engine.Clear ();
			TsAdsManager ads = new GameObject ("TsAdsManager").AddComponent<TsAdsManager> ();
			ads.BannerPosition = position;
			ads.GameAccount = account;
			ads.PSBannerID = "banner-unit";
			ads.PSInterstitialID = "interstitial-unit";
			ads.PSUnityID = unityGameId ?? string.Empty;
			ads.GooglePackage = "com.example.drinkbar";
			Engine.Frame (FrameTime);
		}
	}
}
