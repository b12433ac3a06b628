/*
 * Checks the countdown timer on a started scene. The tests cover its labels after Reset, their
 * refresh every 60 frames, a single ready callback once the end has passed, and the end saved on
 * pause or quit and read back by a new scene.
 */
using System;
using Xunit;

public class TimerTests : GameTest {

	public TimerTests () {
		scene.Start ();
	}

	[Fact]
	public void CountsDownAndCallsBackOnceWhenReady () {
		CustomTimer timer = scene.timer;
		int readyCalls = 0;
		timer.readyCallback.AddListener (() => readyCalls++);

		timer.Reset (3725);
		// 3725 s is 1:02:05; 1:02:04 is also accepted in case a second passes in between.
		Assert.Contains (scene.timerLabel.text, new [] { "1:02:04", "1:02:05" });
		Assert.Contains (scene.shortTimerLabel.text, new [] { "02:04", "02:05" });
		Assert.False (timer.Ready ());

		// The labels are not rewritten on each frame: 59 frames leave "stale", and the 60th
		// rewrites it.
		scene.timerLabel.text = "stale";
		scene.Frames (59);
		Assert.Equal ("stale", scene.timerLabel.text);
		scene.Frames (1);
		Assert.NotEqual ("stale", scene.timerLabel.text);

		// The saved end is one second in the past; resuming with false makes the timer read it,
		// and 120 frames must call back only once.
		UnityEngine.PlayerPrefs.SetString (timer.timerKey, DateTime.Now.AddSeconds (-1).ToBinary ().ToString ());
		timer.gameObject.SendMessage ("OnApplicationPause", false);
		scene.Frames (120);
		Assert.True (timer.Ready ());
		Assert.Equal (1, readyCalls);
	}

	[Fact]
	public void EndIsSavedOnPauseAndQuitAndReadBack () {
		scene.timer.Reset (3725);

		foreach (string message in new [] { "OnApplicationPause", "OnApplicationQuit" }) {
			// Clearing first means the new scene can only read what this message saved.
			UnityEngine.PlayerPrefs.DeleteAll ();
			scene.game.SendMessage (message, true);
			Scene next = new Scene ();
			// For an end saved 3725 s ahead, Init is expected to return between -3725 and -3724.
			Assert.InRange (next.timer.Init (), -3725, -3724);
			Assert.False (next.timer.Ready ());
			Assert.Contains (next.timerLabel.text, new [] { "1:02:04", "1:02:05" });
		}
	}
}
