// Stand-in for the rest of the Google Mobile Ads plug-in that the scripts use: the banner, the
// interstitial and the ad request. No ad network is reached: what a phone would show is printed.
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize ();
	}

	public class AdRequest
	{
		internal bool childDirected;

		public class Builder
		{
			bool childDirected;

			public Builder TagForChildDirectedTreatment (bool value)
			{
				childDirected = value;
				return this;
			}

			public AdRequest Build ()
			{
				return new AdRequest { childDirected = childDirected };
			}
		}

		public override string ToString ()
		{
			return childDirected ? "a child-directed request" : "a request";
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}

	public class BannerView
	{
		readonly IBannerClient client = new BannerClient ();

		public BannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
			client.CreateBannerView (adUnitId, adSize, position);
		}

		public void LoadAd (AdRequest request)
		{
			client.LoadAd (request);
		}

		public void Show ()
		{
			client.ShowBannerView ();
		}

		public void Hide ()
		{
			client.HideBannerView ();
		}
	}

	public class InterstitialAd
	{
		readonly string adUnitId;

		public InterstitialAd (string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request)
		{
			Console.WriteLine ("admob interstitial: load " + adUnitId + " with " + request);
		}

		/// <summary>
		/// Prints whether or not an ad has loaded; the real plug-in shows an interstitial only once
		/// one has.
		/// </summary>
		public void Show ()
		{
			Console.WriteLine ("admob interstitial: show " + adUnitId);
		}

		public void Destroy ()
		{
			Console.WriteLine ("admob interstitial: destroy " + adUnitId);
		}
	}
}

namespace GoogleMobileAds.Common
{
	// Stand-in for the phone's banner view: prints what it would show.
	internal class BannerClient : IBannerClient
	{
		string banner;

		/// <summary>
		/// None of these events is ever raised here, unlike the real plug-in, which raises them as
		/// a banner loads, fails, opens or closes.
		/// </summary>
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		public void CreateBannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
			banner = "admob banner " + adUnitId + " at " + position;
			Console.WriteLine (banner + ": created");
		}

		public void LoadAd (AdRequest request)
		{
			Console.WriteLine (banner + ": load with " + request);
		}

		public void ShowBannerView ()
		{
			Console.WriteLine (banner + ": shown");
		}

		public void HideBannerView ()
		{
			Console.WriteLine (banner + ": hidden");
		}

		public void DestroyBannerView ()
		{
			Console.WriteLine (banner + ": destroyed");
		}
	}
}
