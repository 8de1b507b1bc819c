// Stand-in for the StartApp ad SDK's Unity wrapper: it shows no ad. Each call is recorded in
// Requests, so the host can see what the game asked for.
using System.Collections.Generic;

namespace StartApp
{
	public static class StartAppWrapper
	{
		public enum BannerType { AUTOMATIC }
		public enum BannerPosition { BOTTOM }

		public static List<string> Requests = new List<string> ();

		public static void addBanner (BannerType type, BannerPosition position) { Requests.Add ("addBanner " + type + " " + position); }
		public static void init () { Requests.Add ("init"); }
		public static void loadAd () { Requests.Add ("loadAd"); }
		public static void showAd () { Requests.Add ("showAd"); }
	}
}
