/*
 * Checks what Start restores: labels in English, the saved sound setting shown on its button, and
 * a banner only while ads are not removed.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using Xunit;

public class GameStartTests : GameTest {

	[Fact]
	public void StartLocalizesRestoresSoundAndShowsBanner () {
		// A saved 0 means sound off, so Start must show the line and the disabled color.
		PlayerPrefs.SetInt ("sound", 0);
		int bannersLoaded = 0;
		scene.core.bannerLoaded.AddListener (() => bannersLoaded++);

		scene.Start ();

		Assert.Equal (new [] { "BEST", "RATE US", "WORDS" }, scene.labels.ConvertAll (l => l.text));
		Assert.True (scene.soundManager.soundButtonLine.activeSelf);
		Assert.Equal (scene.soundManager.disabledColor, scene.soundButton.color);
		Assert.Equal (1, bannersLoaded);
		Assert.Single (BannerView.shown);
	}

	[Fact]
	public void StartWithAdsRemovedShowsNoBanner () {
		// The sound setting is unsaved here, so sound starts on and the button shows enabledColor.
		PlayerPrefs.SetInt ("ads_removed", 1);

		scene.Start ();

		Assert.Empty (BannerView.shown);
		Assert.Equal (scene.soundManager.enabledColor, scene.soundButton.color);
	}
}
