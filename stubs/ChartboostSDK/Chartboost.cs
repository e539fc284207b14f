// Stand-in for the Chartboost SDK: caching and showing an interstitial print what they do.
using System;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation ("Default");

		readonly string name;

		CBLocation (string name)
		{
			this.name = name;
		}

		public override string ToString ()
		{
			return name;
		}
	}

	public static class Chartboost
	{
		public static void cacheInterstitial (CBLocation location)
		{
			Console.WriteLine ("chartboost: cache an interstitial at " + location);
		}

		public static void showInterstitial (CBLocation location)
		{
			Console.WriteLine ("chartboost: show an interstitial at " + location);
		}
	}
}
