// Stand-in for the ad service: no ads are fetched or shown; each interstitial asked for is printed
// and counted.
public static class AdMob
{
	public static int interstitialsShown;

	public static void showInterstitial()
	{
		interstitialsShown++;
		System.Console.WriteLine("AdMob: interstitial shown");
	}
}
