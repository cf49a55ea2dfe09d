// A plain stand-in for the ad service: it counts the ads asked for and shows nothing.
public static class AdsManager {
	public static int adsAsked;

	public static void ShowAd() {
		adsAsked++;
	}
}
