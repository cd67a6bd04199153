// Stand-in for the StartApp Unity plug-in (it can't be had here): no network. loadAd loads one ad, which
// the next back press shows and uses up.
using System;

namespace StartApp {

	public static class StartAppWrapper {
		static bool loaded;

		public static void loadAd () {
			loaded = true;
		}

		/// <summary>
		/// True when an ad was shown for the back press, false when there was none to show.
		/// </summary>
		public static bool onBackPressed (string gameObjectName) {
			if (!loaded)
				return false;
			loaded = false;
			Console.WriteLine ($"StartApp: ad shown on back press from {gameObjectName}");
			return true;
		}
	}
}
