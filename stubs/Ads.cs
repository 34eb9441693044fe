// Stand-ins for the StartApp and Heyzap ad SDKs: they show nothing and count what was asked of them,
// so that a run or a test can see that an ad was asked for.
namespace StartApp
{
	public static class StartAppWrapper
	{
		public static int inits, loads, shows;
		public static void init() { inits++; }
		public static void loadAd() { loads++; }
		public static void showAd() { shows++; }
	}
}

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;
	public static int starts;
	public static void start(string publisherId, int options) { starts++; }
}

public static class HZInterstitialAd
{
	public static int shows;
	public static void show(string tag) { shows++; }
}
