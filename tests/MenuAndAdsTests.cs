/*
 * Checks the splash, selection menu, screen fader, sound loops and ad calls. It reads shared state
 * through static members such as GUI.color, ScreenFader.instance, SoundManager.instance and
 * Bar_OrderingScene.arrayOfSelectedPersonsNo. It also reads console output captured by
 * Device.Printed, so the ad checks compare printed lines. Because that state is shared, the
 * assembly turns off parallel test runs.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuAndAdsTests
{
	[Fact]
	public void SplashStartsTheLogoAndLoadsBuildIndexOneAfterTwoAndAHalfSeconds ()
	{
		SplashScript splash = Scenes.Splash ();

		// Running 2.45 s and then 0.1 s brackets the 2.5 s load, so the first window must print no
		// load and the second must print it.
		string before = Device.Printed (() => Scenes.Run (2.45f));
		Assert.True (splash.companyLogo.GetComponent<Animator> ().enabled);
		Assert.DoesNotContain ("scene: load", before);
		Assert.Contains ("scene: load build index 1", Device.Printed (() => Scenes.Run (0.1f)));
	}

	[Fact]
	public void SelectionUnlocksTheSectionsDoneAndResetsTheSlots ()
	{
		// One frame runs before the checks. Only indexes 2 and 4 must be unlocked, so index 0
		// stays locked although it is passed.
		SelectionScene menu = Scenes.Selection (0, 2, 4);
		Engine.Frame (Scenes.FrameTime);

		for (int i = 0; i < 5; i++) {
			Button button = menu.arrayOfSelectionButtons [i];
			bool unlocked = i == 2 || i == 4;
			Assert.Equal (unlocked, button.interactable);
			Assert.Equal (!unlocked, button.transform.Find ("lockedImage").gameObject.activeSelf);
		}
		Assert.All (Bar_OrderingScene.arrayOfSelectedPersonsNo, slot => Assert.Equal (-1, slot));
	}

	[Fact]
	public void FaderClearsInAboutASecondAndAQuarterAndDarkensAfterSceneLoaded ()
	{
		Scenes.Splash ();

		// An alpha falling 0.8 per second from 1 gives 0.6 at 0.5 s and 0 at 1.25 s, so 1.3 s is
		// past clear and it must stay 0 afterwards.
		Scenes.Run (0.5f);
		Assert.Equal (0.6f, GUI.color.a, 0.02f);
		Scenes.Run (0.8f);
		Assert.Equal (0f, GUI.color.a);
		Scenes.Run (1f);
		Assert.Equal (0f, GUI.color.a);

		// After the call, alpha rising 0.8 per second from 0 gives 0.4 at 0.5 s, and it must be
		// fully 1 by 2 s.
		ScreenFader.instance.sceneLoaded (1);
		Scenes.Run (0.5f);
		Assert.Equal (0.4f, GUI.color.a, 0.02f);
		Scenes.Run (1.5f);
		Assert.Equal (1f, GUI.color.a);
	}

	[Fact]
	public void SoundLoopPlaysItsClipAndStopClearsWhateverIsPassed ()
	{
		Scenes.Blending ();
		SoundManager sound = SoundManager.instance;

		sound.PlayLoop (sound.buttonClick);
		Assert.Same (sound.buttonClick, sound.effectSource.clip);
		Assert.True (sound.effectSource.isPlaying);

		// A clip other than the one playing is passed, and the source must still be cleared and
		// stopped.
		sound.StopLoop (sound.hitPSEffect);
		Assert.Null (sound.effectSource.clip);
		Assert.False (sound.effectSource.isPlaying);
	}

	[Fact]
	public void AdsSetupShowsAChildDirectedBannerOnceAtItsPosition ()
	{
		// Assert.Single over Regex.Matches requires each line to print exactly once, so the banner
		// is created, loaded and shown only once per setup.
		string top = Device.Printed (() => Scenes.Ads (AMPosition.Top, AccountName.JalvaNex, null));
		Assert.Single (Regex.Matches (top, "banner-unit at Top: created"));
		Assert.Single (Regex.Matches (top, "banner-unit at Top: load with a child-directed request"));
		Assert.Single (Regex.Matches (top, "banner-unit at Top: shown"));
		Assert.Single (Regex.Matches (top, "interstitial: load"));

		string bottom = Device.Printed (() => Scenes.Ads (AMPosition.Bottom, AccountName.JalvaNex, null));
		Assert.Contains ("banner-unit at Bottom: created", bottom);
	}

	[Fact]
	public void AdCallsShowTheAdsAndTheBanner ()
	{
		// With a non-null third argument, ShowUnityAd prints a unity ads show. With null it prints
		// the interstitial show instead.
		Scenes.Ads (AMPosition.Bottom, AccountName.JalvaNex, "game-7");
		Assert.Contains ("unity ads: show", Device.Printed (TsAdsManager.ShowUnityAd));

		Scenes.Ads (AMPosition.Bottom, AccountName.JalvaNex, null);
		Assert.Equal ("admob interstitial: show interstitial-unit", Device.Printed (TsAdsManager.ShowUnityAd).Trim ());
		Assert.EndsWith (": hidden", Device.Printed (TsAdsManager.HideAdmob).Trim ());
		Assert.EndsWith (": shown", Device.Printed (TsAdsManager.VisibleAdmob).Trim ());
		Assert.Equal ("chartboost: show an interstitial at Default", Device.Printed (TsAdsManager.ShowChartboost).Trim ());
	}

	[Fact]
	public void StoreLinksOpenThePackageAndThePublisherSearch ()
	{
		// The account passed to setup decides which publisher name the search link uses.
		Scenes.Ads (AMPosition.Top, AccountName.BrataLio, null);
		Assert.Equal ("url: open market://details?id=com.example.drinkbar", Device.Printed (TsAdsManager.RateUs).Trim ());
		Assert.Equal ("url: open market://search?q=pub:Top 3D Gamers", Device.Printed (TsAdsManager.LoadMoreFun).Trim ());

		Scenes.Ads (AMPosition.Top, AccountName.SelvaLin, null);
		Assert.Equal ("url: open market://search?q=pub:SelvaLin", Device.Printed (TsAdsManager.LoadMoreFun).Trim ());
	}
}
