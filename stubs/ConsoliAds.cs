// Stand-in for the ConsoliAds ad service (outside code): no real ad is shown, the call is written
// out. Nothing here answers paid or sets "remove_ads".
using System;

public class ConsoliAds
{
	public static ConsoliAds Instance = new ConsoliAds();
	public void initialize(bool userConsent) { }
	public void ShowInterstitial(int sceneIndex) => Console.WriteLine("interstitial " + sceneIndex + " shown");
}
