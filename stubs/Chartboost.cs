// Stand-in for the Chartboost ad SDK: no ad is fetched or shown; each interstitial cached or
// shown is recorded with its location, for the host to read.
using System.Collections.Generic;

namespace ChartboostSDK
{
	public sealed class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation ("Default");
		public static readonly CBLocation GameLoopEnd = new CBLocation ("GameLoopEnd");
		public static readonly CBLocation Static = new CBLocation ("Static");
		public static readonly CBLocation MainMenu = new CBLocation ("MainMenu");

		readonly string name;
		CBLocation (string name) { this.name = name; }
		public override string ToString () { return name; }
	}

	public static class Chartboost
	{
		public static readonly List<CBLocation> cached = new List<CBLocation> ();
		public static readonly List<CBLocation> shown = new List<CBLocation> ();
		public static void cacheInterstitial (CBLocation location) { cached.Add (location); }
		public static void showInterstitial (CBLocation location) { shown.Add (location); }
	}
}
