using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds;
using ChartboostSDK;
using GoogleMobileAds.Api;

/// <summary>
/// Just attach the script anywhere in your scene and you're all done.
/// </summary>
public class TsAdsManager : MonoBehaviour {
	/// <summary>
	/// Choose the bannerPosition, if you choose none you'll see no banners in your game and choose the account name you published the game with,
	/// the first time you launch the game after building it on a device, the account name will be proceesed and so it is neccessary to choose the account name properly
	/// </summary>

	[Space(20)]
	public AMPosition BannerPosition;
	[Space(20)]
	public AccountName GameAccount;
	public bool IOSBannerTest;
	/// <summary>
	/// Attach the Admob ID's and set the App URLs in android/iOS
	/// </summary>
	[Header("Google Ad Id's")]
	public string PSBannerID = string.Empty;
	[Space(8)]
	public string PSInterstitialID = string.Empty;
	[Space(8)]
	public string PSUnityID = string.Empty;

	[Space(20)]
	public string GooglePackage = string.Empty;

	[Header("Apple Ad Id's")]
	[Space(8)]
	public string APBannerID = string.Empty;
	[Space(8)]
	public string APInterstitialID = string.Empty;
	[Space(8)]
	public string APUnityID = string.Empty;
	[Space(8)]
	public string AppleURL = string.Empty;

	/// <summary>
	/// Statics keep the inspector values after this object is gone, so the static show, hide and
	/// link methods keep working in later scenes.
	/// </summary>
	private static string AMBannerLoc = null;
	private static string AMInterstitialLoc = null;
	private static string AndroidUnityIDLoc = null;
	private static string IOSUnityIDLoc  = null;
	private static string AppleUrlLoc  = null;
	private static string BannerPosLoc  = null;
	private static string GooglePackageLoc  = null;
	private static string AccountNameLoc   = null;
	private static bool   BannerTestLoc   = false;

	/// <summary>
	/// Used to show the interstitial ads at a state where user just finished a level or something like that.
	/// To use the call line is : TsAdsManager.InitializeAdmobInterstitial();
	/// When you get the ad is loaded event and when you want to show the ad you have to call this line : TsAdsManager.ShowAdmobInterstitial();
	/// </summary>
	public static bool FirstTimeFlag   = false;
	public static GoogleMobileAds.Api.BannerView banner = null;
	public static GoogleMobileAds.Api.InterstitialAd interstitial = null;
	// Use this for initialization
	void Start () {
		// The static flag makes setup run once per app session, even when this object appears in
		// several scenes.
		if (!FirstTimeFlag) {
			FirstTimeFlag = true;
			BannerPosLoc  = BannerPosition.ToString();
			AccountNameLoc   = GameAccount.ToString();
			AMBannerLoc      = PSBannerID;
			AMInterstitialLoc = PSInterstitialID;
			AndroidUnityIDLoc = PSUnityID;
			GooglePackageLoc  = GooglePackage;
			InitializeAdmobBanner ();
			InitializeAdmobInterstitial ();
			InitializeUnityAds ();
			InitializeChartboost ();
		}
	}

	private static void InitializeAdmobBanner(){
		// Any position other than Top puts the banner at the bottom.
		if (BannerPosLoc.Equals ("Top")) {
			banner = new BannerView (AMBannerLoc, AdSize.SmartBanner, AdPosition.Top);
		} else {
			banner = new BannerView (AMBannerLoc, AdSize.SmartBanner, AdPosition.Bottom);
		}
		// The banner is requested and shown straight away at startup.
		banner.LoadAd (createAdRequest ());
		banner.Show ();
	}

	/// <summary>
	/// Makes a new interstitial on each call, destroying the one before. Call it again after showing
	/// one so the next ad is loading.
	/// </summary>
	public static void InitializeAdmobInterstitial(){
		if (interstitial != null) {
			interstitial.Destroy ();
		}
		interstitial = new InterstitialAd (AMInterstitialLoc);
		interstitial.LoadAd (createAdRequest());
	}

	public static void ShowAdmobInterstitial(){
		// Throws if called before Start has run setup, while interstitial is still null.
		interstitial.Show ();
	}

	/// <summary>
	/// Every request is tagged child-directed, which the young audience calls for.
	/// </summary>
	private static AdRequest createAdRequest()
	{
		return new AdRequest.Builder()
			.TagForChildDirectedTreatment (true)
			.Build ();
	}

	public static void VisibleAdmob(){
		// Needs the banner that Start creates. Before then banner is null.
		banner.Show ();
	}

	public static void HideAdmob(){
		banner.Hide ();
	}
		
	public void InitializeUnityAds(){
		// The Android Unity ID is used on every platform. Setup is skipped where Unity Ads is
		// unsupported.
		if (Advertisement.isSupported) { 
			Advertisement.Initialize(AndroidUnityIDLoc);
		}
	}

	public static void ShowUnityAd(){
		// Falls back to the AdMob interstitial when no Unity ad is ready.
		if (Advertisement.IsReady()) {
			Advertisement.Show ();
		} else {
			ShowAdmobInterstitial ();
		}
	}

	private void InitializeChartboost(){
		// Caching ahead of time lets ShowChartboost display without a load wait.
		Chartboost.cacheInterstitial (CBLocation.Default);
	}

	public static void ShowChartboost(){
		Chartboost.showInterstitial (CBLocation.Default);
	}

	public static void RateUs(){
		// Opens the Play Store page for the package set in the inspector.
		Application.OpenURL ("market://details?id=" + GooglePackageLoc);
	}

	public static void LoadMoreFun(){
		// Matches on AccountName enum names. The search text can differ from the name, as with
		// BrataLio.
		if (AccountNameLoc.Equals ("JalvaNex")) {
			Application.OpenURL ("market://search?q=pub:JalvaNex");
		} else if (AccountNameLoc.Equals ("DorralorStudio")) {
			Application.OpenURL ("market://search?q=pub:Dorralor Studio");
		} else if (AccountNameLoc.Equals ("BrameFen")) {
			Application.OpenURL ("market://search?q=pub:BrameFen");
		} else if (AccountNameLoc.Equals ("TalriZa")) {
			Application.OpenURL ("market://search?q=pub:TalriZa");
		} else if (AccountNameLoc.Equals ("BrataLio")) {
			Application.OpenURL ("market://search?q=pub:Top 3D Gamers");
		} else if (AccountNameLoc.Equals ("SelvaLin")) {
			Application.OpenURL ("market://search?q=pub:SelvaLin");
		} else if (AccountNameLoc.Equals ("RenbeBex")) {
			Application.OpenURL ("market://search?q=pub:RenbeBex");
		}
	}
}

/// <summary>
/// Compared by name. Only Top is special-cased.
/// </summary>
public enum AMPosition {
	Top,
	Bottom
}

/// <summary>
/// Compared by name in LoadMoreFun, so renaming a value loses its store link.
/// </summary>
public enum AccountName {
	JalvaNex,
	DorralorStudio,
	BrameFen,
	TalriZa,
	BrataLio,
	SelvaLin,
	RenbeBex
}
