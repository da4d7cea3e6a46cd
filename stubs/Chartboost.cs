// Stand-in for the Chartboost ad network: an interstitial that is shown is printed with its location.
using System;

namespace ChartboostSDK {
	public enum CBLocation { Default, HomeScreen }

	public static class Chartboost {
		public static void cacheInterstitial(CBLocation location) { }

		public static void showInterstitial(CBLocation location) { Console.WriteLine("interstitial at " + location); }
	}
}
