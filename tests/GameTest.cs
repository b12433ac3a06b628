using System;
using UnityEngine;
using GoogleMobileAds.Api;
using Xunit;

// The engine's state (PlayerPrefs, ads, billing) is static, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a new device: no LANG, no app installed, nothing saved, no banner on the
/// screen, nothing bought, and the example's scene built anew.
/// </summary>
public abstract class GameTest {

	protected Scene scene;

	protected GameTest () {
		Environment.SetEnvironmentVariable ("LANG", null);
		AndroidDevice.Device.installedPackages.Clear ();
		PlayerPrefs.DeleteAll ();
		BannerView.shown.Clear ();
		Prime31.IAP.publicKey = null;
		Prime31.IAP.products.Clear ();
		Prime31.IAP.paymentAccepted = false;
		Prime31.IAP.androidPurchasedItems.Clear ();
		scene = new Scene ();
	}
}
