// Stand-in for the ad network: banner, interstitials and a rewarded video, each call printed as one line.
using System;

public static class AdNetwork
{
	public static bool videoReady = Environment.GetEnvironmentVariable("AD_VIDEO_READY") != "0";
	public static bool bannerShown;
	public static int interstitialsShown;

	public static void ShowBanner() { bannerShown = true; Console.WriteLine("[ads] banner shown"); }
	public static void HideBanner() { bannerShown = false; Console.WriteLine("[ads] banner hidden"); }
	public static void ShowInterstitial() { interstitialsShown++; Console.WriteLine("[ads] interstitial shown"); }

	public static bool IsVideoReady()
	{
		Console.WriteLine("[ads] video ready: " + videoReady);
		return videoReady;
	}

	// A ready video is watched to the end.
	public static void ShowRewardedVideo(Action<bool> onFinished)
	{
		Console.WriteLine(videoReady ? "[ads] rewarded video watched" : "[ads] no rewarded video");
		onFinished(videoReady);
	}
}
