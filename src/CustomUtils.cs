/*
 * Drives Google Mobile Ads banner, interstitial and rewarded-video ads through static members.
 * InitAds must run before any other ad method, because it creates the three shared ad objects and
 * wires the caller's callbacks to their events. It also starts loading the interstitial and the
 * video, and each of these reloads after it closes.
 */
using UnityEngine;
using UnityEngine.Events;
using GoogleMobileAds.Api;
using GoogleMobileAds.Api.Mediation.Vungle;
using System;

public class CustomUtils {

	public enum CustomAdFunction { HEYZAP_PAUSE_EXPENSIVE_WORK, HEYZAP_RESUME_EXPENSIVE_WORK, HEYZAP_SHOW_TEST_SUITE }

	public static void Share()
	{
	}

	public static void ClearNotifications()
	{
	}

	public static void ScheduleNotification()
	{
	}

	public static void InitGameCenter()
	{
	}

	public static void SubmitScore(long score)
	{
	}
		
	public static void SubmitAchievement(string name, int steps)
	{
	}

	public static void ShowLeaderboard()
	{
	}

	public static void ShowAchievements()
	{
	}
				
	private static BannerView banner;
	private static InterstitialAd interstitiel;
	private static RewardBasedVideoAd rewardedVideo;

	public static void InitAds(Action OnBannerLoaded, Action OnVideoCompleted, Action OnInterstitielClosed)
	{
		MobileAds.Initialize ("YOUR_ADMOB_APP_ID");

		banner = new BannerView ("YOUR_BANNER_AD_UNIT_ID", AdSize.SmartBanner, AdPosition.Bottom);
		// The banner is only created here. No request is sent until ShowBanner, so OnBannerLoaded
		// fires after each ShowBanner load.
		banner.OnAdLoaded += delegate(object sender, EventArgs args) {
			OnBannerLoaded();
		};

		interstitiel = new InterstitialAd ("YOUR_INTERSTITIAL_AD_UNIT_ID");
		// An interstitial can be shown only once, so a new one is requested right after each
		// close.
		interstitiel.OnAdClosed += delegate(object sender, EventArgs args) {
			OnInterstitielClosed();
			FetchInterstitiel();
		};
		FetchInterstitiel ();

		rewardedVideo = RewardBasedVideoAd.Instance;
		// OnVideoCompleted runs on the reward event, not on close, so closing the video before the
		// reward is granted never calls it.
		rewardedVideo.OnAdRewarded += delegate(object sender, Reward reward) {
			OnVideoCompleted();
		};
		rewardedVideo.OnAdClosed += delegate(object sender, EventArgs args) {
			FetchRewardedVideo();
		};
		FetchRewardedVideo ();
	}

	public static void CallCustomAdFunction(CustomAdFunction func)
	{
		switch (func) {
		case CustomAdFunction.HEYZAP_PAUSE_EXPENSIVE_WORK:
			break;
		case CustomAdFunction.HEYZAP_RESUME_EXPENSIVE_WORK:
			break;
		case CustomAdFunction.HEYZAP_SHOW_TEST_SUITE:
			break;
		}
	}

	public static void FetchInterstitiel() {
		interstitiel.LoadAd (new AdRequest.Builder().Build ());
	}

	public static void ShowInterstitiel()
	{
		interstitiel.Show ();
	}

	public static void ShowBanner()
	{
		AdRequest request = new AdRequest.Builder().Build();
		banner.LoadAd (request);
	}

	public static void DestroyBanner()
	{
		banner.Destroy ();
	}

	public static void FetchRewardedVideo()
	{
		// The Vungle extras go with every rewarded-video request, so the mediation adapter
		// receives its placement ids.
		VungleRewardedVideoMediationExtras extras = new VungleRewardedVideoMediationExtras ();
		extras.SetAllPlacements (new string[] { "YOUR_VUNGLE_PLACEMENT_ID" });

		rewardedVideo.LoadAd (new AdRequest.Builder().AddMediationExtras (extras).Build (), "YOUR_REWARDED_VIDEO_AD_UNIT_ID");
	}

	public static void ShowRewardedVideo()
	{
		rewardedVideo.Show ();
	}

	public static bool IsInterstitielReady()
	{
		return interstitiel.IsLoaded ();
	}

	public static bool IsRewardedVideoReady()
	{
		return rewardedVideo.IsLoaded ();
	}
}
