/*
 * Checks the store and ads on a started scene. A remove-ads purchase or restore must remove the
 * banner and save ads_removed only when the item is really paid. Each ad shown must fire its event
 * once and load again.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using Prime31;
using Xunit;

public class StoreTests : GameTest {

	/// <summary>
	/// Start gives billing its key and fills IAP.products, which the tests read.
	/// </summary>
	public StoreTests () {
		scene.Start ();
	}

	[Fact]
	public void RemoveAdsPurchaseRemovesAdsOnlyWhenPaid () {
		Assert.NotNull (IAP.publicKey);
		string removeAds = Assert.Single (IAP.products).productId;

		// Payment is declined, so the banner and the saved flag stay.
		scene.iap.Purchase (removeAds);
		Assert.Single (BannerView.shown);
		Assert.Equal (0, PlayerPrefs.GetInt ("ads_removed"));

		IAP.paymentAccepted = true;
		scene.iap.Purchase (removeAds);
		Assert.Empty (BannerView.shown);
		Assert.Equal (1, PlayerPrefs.GetInt ("ads_removed"));
	}

	[Fact]
	public void RestoreRemovesAdsOnlyForAPurchasedRemoveAdsItem () {
		string removeAds = IAP.products [0].productId;
		// Neither another product nor a refunded remove-ads item may remove ads.
		IAP.androidPurchasedItems.Add (new GooglePurchase { productId = "com.example.other", purchaseState = GooglePurchase.GooglePurchaseState.Purchased });
		IAP.androidPurchasedItems.Add (new GooglePurchase { productId = removeAds, purchaseState = GooglePurchase.GooglePurchaseState.Refunded });
		scene.iap.Restore ();
		Assert.Single (BannerView.shown);

		// Only a remove-ads item in the Purchased state removes them.
		IAP.androidPurchasedItems.Add (new GooglePurchase { productId = removeAds, purchaseState = GooglePurchase.GooglePurchaseState.Purchased });
		scene.iap.Restore ();
		Assert.Empty (BannerView.shown);
		Assert.Equal (1, PlayerPrefs.GetInt ("ads_removed"));
	}

	[Fact]
	public void AdsShowCallBackAndLoadAgain () {
		int banners = 0, closed = 0, completed = 0;
		scene.core.bannerLoaded.AddListener (() => banners++);
		scene.core.interstitielClosed.AddListener (() => closed++);
		scene.core.videoCompleted.AddListener (() => completed++);

		// Each show must fire its event once, and afterwards both ads must be ready again.
		CustomUtils.ShowBanner ();
		CustomUtils.ShowInterstitiel ();
		CustomUtils.ShowRewardedVideo ();

		Assert.Equal ((1, 1, 1), (banners, closed, completed));
		Assert.True (CustomUtils.IsInterstitielReady ());
		Assert.True (CustomUtils.IsRewardedVideoReady ());
	}
}
