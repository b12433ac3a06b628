// Stand-in for the Google Mobile Ads plug-in and its Vungle mediation adapter. Every load fills at
// once; a banner shows from its load until it is destroyed; a shown interstitial is closed by the
// viewer; a shown rewarded video is watched to its end. A shown ad must be loaded again.
using System;
using System.Collections.Generic;
using GoogleMobileAds.Api.Mediation;

namespace GoogleMobileAds.Api
{
	public static class MobileAds
	{
		public static void Initialize (string appId) { }
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize ();
	}

	public enum AdPosition { Bottom }

	/// <summary>
	/// Every request fills here, so its mediation extras are not kept.
	/// </summary>
	public class AdRequest
	{
		public class Builder
		{
			public Builder AddMediationExtras (MediationExtras extras) { return this; }

			public AdRequest Build () { return new AdRequest (); }
		}
	}

	public class Reward : EventArgs { }

	public class BannerView
	{
		/// <summary>The banners on the screen.</summary>
		public static List<BannerView> shown = new List<BannerView> ();

		public event EventHandler<EventArgs> OnAdLoaded;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position) { }

		public void LoadAd (AdRequest request)
		{
			if (!shown.Contains (this)) {
				shown.Add (this);
			}
			OnAdLoaded?.Invoke (this, EventArgs.Empty);
		}

		public void Destroy () { shown.Remove (this); }
	}

	public class InterstitialAd
	{
		private bool loaded;

		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd (string adUnitId) { }

		public void LoadAd (AdRequest request) { loaded = true; }

		public bool IsLoaded () { return loaded; }

		public void Show ()
		{
			if (loaded) {
				loaded = false;
				OnAdClosed?.Invoke (this, EventArgs.Empty);
			}
		}
	}

	public class RewardBasedVideoAd
	{
		public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd ();

		private bool loaded;

		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler<EventArgs> OnAdClosed;

		public void LoadAd (AdRequest request, string adUnitId) { loaded = true; }

		public bool IsLoaded () { return loaded; }

		public void Show ()
		{
			if (loaded) {
				loaded = false;
				OnAdRewarded?.Invoke (this, new Reward ());
				OnAdClosed?.Invoke (this, EventArgs.Empty);
			}
		}
	}
}

namespace GoogleMobileAds.Api.Mediation
{
	public class MediationExtras { }
}

namespace GoogleMobileAds.Api.Mediation.Vungle
{
	public class VungleRewardedVideoMediationExtras : MediationExtras
	{
		public void SetAllPlacements (string[] placements) { }
	}
}
