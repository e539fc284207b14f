// Plays the engine's part for one scene: builds it with Scenes, moves the mouse as a player
// would, presses UI buttons by calling the method they are wired to, and runs frames at 60 a
// second. Usage: dotnet run --project example -- splash | selection N... | blending [INGREDIENT...]
// | ads POSITION ACCOUNT [UNITY_GAME_ID]
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	/// <summary>
	/// The first argument picks the scene and the rest go to it; a missing or unknown first
	/// argument prints the usage and exits with code 2.
	/// </summary>
	static void Main (string[] args)
	{
		string[] inputs = args.Skip (1).ToArray ();
		switch (args.FirstOrDefault ()) {
		case "splash":
			Splash ();
			break;
		case "selection":
			// For "selection 0 2" sections 0 and 2 count as done; an input that is not an integer
			// makes int.Parse throw FormatException.
			Selection (inputs.Select (int.Parse).ToArray ());
			break;
		case "blending":
			Blending (inputs);
			break;
		case "ads":
			// Needs at least two inputs, or indexing throws; Enum.Parse is case-sensitive and
			// throws on an unknown name. A missing game id comes through as null, which Scenes.Ads
			// turns into an empty string.
			Ads (Enum.Parse<AMPosition> (inputs [0]), Enum.Parse<AccountName> (inputs [1]), inputs.ElementAtOrDefault (2));
			break;
		default:
			Console.WriteLine ("usage: splash | selection N... | blending [INGREDIENT...] | ads POSITION ACCOUNT [UNITY_GAME_ID]");
			Environment.Exit (2);
			break;
		}
	}

	static void Splash ()
	{
		SplashScript splash = Scenes.Splash ();
		// This first frame runs Start on the scene's behaviours before any Update, so the printed
		// animator state is the one Start left.
		Engine.Frame (Scenes.FrameTime);
		Console.WriteLine ("logo animation on: " + splash.companyLogo.GetComponent<Animator> ().enabled);
		// With the first frame this makes 180 frames, three seconds; a line every 15 frames gives
		// 0.25 s steps, e.g. frame 30 prints 0.50 s.
		for (int frame = 2; frame <= 180; frame++) {
			Engine.Frame (Scenes.FrameTime);
			if (frame % 15 == 0)
				Console.WriteLine ("{0:0.00} s: fader alpha {1:0.00}", frame * Scenes.FrameTime, GUI.color.a);
		}
	}

	static void Selection (int[] done)
	{
		SelectionScene menu = Scenes.Selection (done);
		Engine.Frame (Scenes.FrameTime);
		foreach (Button button in menu.arrayOfSelectionButtons)
			Console.WriteLine ("{0}: {1}, interactable {2}", button.name,
				button.transform.Find ("lockedImage").gameObject.activeSelf ? "locked" : "unlocked", button.interactable);
		// Scenes.Selection fills this static array with 4, 7, 2, so the printed values show
		// whether the scene changed them in its first frame.
		Console.WriteLine ("selected persons: " + string.Join (", ", Bar_OrderingScene.arrayOfSelectedPersonsNo));
	}

	static void Blending (string[] ingredients)
	{
		Bar_BlendingScene scene = Scenes.Blending (ingredients);
		GameObject blender = scene.blender;
		Transform cap = blender.transform.Find ("Cap");
		SpriteRenderer liquid = blender.transform.Find ("liquid").GetComponent<SpriteRenderer> ();
		SpriteRenderer drink = scene.glass.transform.Find ("Drink").GetComponent<SpriteRenderer> ();

		// Iterates over a copy, so the loop still reaches every item if the scene removes poured
		// ones from the list while frames run.
		foreach (GameObject item in scene.arrayOfItemsToDrag.ToList ()) {
			Scenes.Drag (item, blender.transform.position);
			// An exact float compare, which can hold because the tween stub sets the end value
			// itself once a tween is through. RunUntil gives up silently after 30 seconds, and the
			// line prints anyway.
			Scenes.RunUntil (() => item.transform.position.x == 11.77f);
			// Null for an item with no layer child of that name, such as Sugar, which then prints
			// none.
			Transform layer = blender.transform.Find (item.name);
			Console.WriteLine ("{0} poured and gone to {1}; left: {2}; layer scale {3}; liquid {4:0.000}", item.name, item.transform.position,
				scene.arrayOfItemsToDrag.Count, layer == null ? "none" : layer.localScale.ToString (), liquid.size.y);
		}

		Scenes.Drag (cap.gameObject, blender.transform.position);
		Scenes.RunUntil (() => scene.blenderButton.activeSelf);
		Console.WriteLine ("cap placed at {0}; blender button shown: {1}", cap.localPosition, scene.blenderButton.activeSelf);

		Button button = scene.blenderButton.GetComponent<Button> ();
		GameObject offSymbol = scene.blenderButton.transform.Find ("OffSymbol").gameObject;
		scene.blenderOnOffButton (offSymbol);
		Scenes.RunUntil (() => button.interactable);
		Console.WriteLine ("blender on; liquid {0:0.000}; button interactable again: {1}", liquid.size.y, button.interactable);

		// Kept because the wait below expects the scene to set its field to null, after which only
		// this reference still reaches the button.
		GameObject buttonObject = scene.blenderButton;
		scene.blenderOnOffButton (offSymbol);
		Scenes.RunUntil (() => scene.blenderButton == null);
		Console.WriteLine ("blender off; cap at {0} (parent {1}); button shown: {2}; ingredient layers shown: {3}", cap.position,
			cap.parent == null ? "none" : cap.parent.name, buttonObject.activeSelf, Enumerable.Range (0, blender.transform.childCount)
			.Select (blender.transform.GetChild).Count (child => child.gameObject.activeSelf && Scenes.Ingredients.Contains (child.name)));

		Scenes.Drag (blender, scene.glass.transform.position);
		Scenes.RunUntil (() => scene.nextButton.activeSelf);
		Console.WriteLine ("poured into the glass; drink {0:0.000}; liquid {1:0.000}; fireworks: {2}; next button shown: {3}",
			drink.size.y, liquid.size.y, scene.fireworkPS.isPlaying, scene.nextButton.activeSelf);
	}

	static void Ads (AMPosition position, AccountName account, string unityGameId)
	{
		Scenes.Ads (position, account, unityGameId);
		Console.WriteLine ("-- ShowUnityAd");
		TsAdsManager.ShowUnityAd ();
		Console.WriteLine ("-- HideAdmob");
		TsAdsManager.HideAdmob ();
		Console.WriteLine ("-- VisibleAdmob");
		TsAdsManager.VisibleAdmob ();
		Console.WriteLine ("-- ShowAdmobInterstitial");
		TsAdsManager.ShowAdmobInterstitial ();
		Console.WriteLine ("-- ShowChartboost");
		TsAdsManager.ShowChartboost ();
		Console.WriteLine ("-- RateUs");
		TsAdsManager.RateUs ();
		Console.WriteLine ("-- LoadMoreFun");
		TsAdsManager.LoadMoreFun ();
	}
}
