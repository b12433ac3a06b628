/*
 * Plays out one scripted session of the game on a single static Scene and prints each result to
 * the console. Listeners on the core's ad events and the timer's ready event are wired first, so
 * every later call that fires them prints a line. The session then runs the start calls, the
 * timer, frames of collected rubies, ads, sound taps, piano taps and store taps, in that order.
 * The scene, PlayerPrefs, the banner list and the billing lists keep their state between steps, so
 * each step sees what the earlier ones left.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

/// <summary>
/// The start: plays the engine's part for one short session of the game (the engine's calls and the
/// player's taps) and prints what happens.
/// </summary>
public class Program {

	/// <summary>
	/// Built once for the whole run, so every step below shares its objects.
	/// </summary>
	private static Scene scene = new Scene ();

	public static void Main () {
		scene.core.bannerLoaded.AddListener (() => Console.WriteLine ("ads: banner loaded"));
		scene.core.interstitielClosed.AddListener (() => Console.WriteLine ("ads: interstitial closed"));
		scene.core.videoCompleted.AddListener (() => Console.WriteLine ("ads: rewarded video completed"));
		scene.timer.readyCallback.AddListener (() => Console.WriteLine ("timer: ready"));

		scene.Start ();
		Console.WriteLine ("language: " + scene.localizer.GetLang ());
		foreach (Text label in scene.labels) {
			Console.WriteLine ("label: " + label.text.Replace ("\n", " "));
		}
		PrintSound ();

		// 3725 seconds is 1 h 2 min 5 s, so the labels read 1:02:05 and 02:05, or one second less
		// if a second passes first.
		scene.timer.Reset (3725);
		Console.WriteLine ("timer: " + scene.timerLabel.text + " and " + scene.shortTimerLabel.text + ", ready: " + scene.timer.Ready ());

		// Lowering the particle count between batches of frames is the only input the rubies'
		// script sees. The ruby sounds it plays appear in the played list printed at the end.
		scene.particles.particleCount = 6;
		scene.Frames (60);
		Console.WriteLine ("tap: a pair of rubies collected");
		scene.particles.particleCount = 4;
		scene.Frames (60);
		// The parent is not turned, so its up axis is the world's Y axis.
		System.Numerics.Quaternion rotation = scene.rotator.transform.rotation;
		// For a turn by an angle about Y, Y is the sine and W the cosine of half that angle, so
		// 2·atan2 gives the angle. Adding 720 before the modulo maps it into 0 to 360; for
		// example, -10° gives 710 % 360 = 350.
		float angle = (2f * MathF.Atan2 (rotation.Y, rotation.W) * 180f / MathF.PI + 720f) % 360f;
		Console.WriteLine ("punch: at " + angle.ToString ("0.0") + " degrees about its parent's up axis after 120 frames");

		// The ready checks guard each Show; the interstitial prints its closed line and the video
		// its completed line through the listeners above.
		if (CustomUtils.IsInterstitielReady ()) {
			CustomUtils.ShowInterstitiel ();
		}
		if (CustomUtils.IsRewardedVideoReady ()) {
			CustomUtils.ShowRewardedVideo ();
		}

		Console.WriteLine ("tap: sound button");
		// Sound starts on, so the first tap turns it off and the second turns it back on.
		scene.soundManager.ToggleSound ();
		PrintSound ();
		Console.WriteLine ("tap: sound button");
		scene.soundManager.ToggleSound ();
		PrintSound ();

		Console.WriteLine ("tap: three piano keys");
		for (int i = 0; i < 3; i++) {
			// Each call plays the song's next note, so three calls play its first three notes.
			scene.soundManager.PlayPiano (CustomSongEntry.TWINKLE_TWINKLE);
		}

		Console.WriteLine ("tap: remove ads");
		// products[0] exists only after scene.Start. paymentAccepted is never set here, so the
		// purchase is declined and the banner stays.
		scene.iap.Purchase (Prime31.IAP.products [0].productId);
		Console.WriteLine ("tap: restore purchases");
		scene.iap.Restore ();
		// Expected to print True and False: neither the declined purchase nor the restore with no
		// purchased items removes ads.
		Console.WriteLine ("banner on screen: " + (BannerView.shown.Count > 0) + ", ads removed: " + (PlayerPrefs.GetInt ("ads_removed") == 1));

		// Pitched sounds go to the pitch sources, so only the unpitched ruby sounds and the piano
		// notes are listed here.
		foreach (var sound in scene.soundManager.sourceDefault.played) {
			Console.WriteLine ("played: " + sound.clip.name + " at pitch " + sound.pitch);
		}
		// The quit message makes the timer save its end time as DateTime.ToBinary text under
		// timerKey, which the next line parses back.
		scene.Send ("OnApplicationQuit");
		Console.WriteLine ("timer end saved: " + DateTime.FromBinary (long.Parse (PlayerPrefs.GetString (scene.timer.timerKey))));
	}

	/// <summary>
	/// Per SoundTests, the line is shown while sound is off, and the button shows disabledColor
	/// then and enabledColor when sound is on.
	/// </summary>
	private static void PrintSound () {
		Console.WriteLine ("sound: " + (PlayerPrefs.GetInt ("sound") == 1 ? "on" : "off") + ", line shown: " + scene.soundManager.soundButtonLine.activeSelf + ", button " + scene.soundButton.color);
	}
}
