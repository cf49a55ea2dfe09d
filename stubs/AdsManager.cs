// A plain stand-in for the ad service: counts the ads asked for, shows none.
public static class AdsManager {
	public static int adsAsked;

	public static void ShowAd() {
		adsAsked++;
	}
}
