/*
 * Counts down to an end time saved in PlayerPrefs under timerKey, so the countdown survives pauses
 * and restarts. Reset sets a new end time and Init reloads the saved one. Every TICKS_PER_UPDATE
 * frames, Update writes the time left to each observer's text. Once the end time has passed, it
 * sets ready and fires readyCallback.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System;
using System.Collections.Generic;

public class CustomTimer : MonoBehaviour
{
	public enum CustomTimerFormat { H_MM_SS, MM_SS };

	[Serializable]
	public class CustomTimerObserverEntry {
		public CustomTimerFormat format;
		public Text textField;
	}

	public List<CustomTimerObserverEntry> observers;
	public GameScript coreLink;
	public string timerKey = "unbiasedTimer";
	public UnityEvent readyCallback;

	private bool ready = true;
	private int tick = 60;
	private int TICKS_PER_UPDATE = 60;
	private DateTime endTimestamp;

	public bool Ready() { return ready; }

	public void Reset(int seconds) {
		endTimestamp = DateTime.Now.AddSeconds (seconds);
		WriteTimestamp (timerKey, endTimestamp);
		// Setting tick to TICKS_PER_UPDATE makes the Update call below refresh the text at once,
		// instead of up to 60 frames later.
		tick = TICKS_PER_UPDATE;
		Update ();
	}

	// Returns number of seconds since the timer's end time
	public int Init() {
		endTimestamp = ReadTimestamp (timerKey, DateTime.Now);
		TimeSpan diff = DateTime.Now.Subtract (endTimestamp);
		Update ();
		return (int)diff.TotalSeconds;
	}

	void OnApplicationPause(bool paused) {
		if (paused) {
			WriteTimestamp(timerKey, endTimestamp);
		} else {
			endTimestamp = ReadTimestamp (timerKey, DateTime.Now);
		}
	}

	void OnApplicationQuit() {
		WriteTimestamp (timerKey, endTimestamp);
	}

	void Update () {
		if (tick == TICKS_PER_UPDATE) {
			tick = 0;

			// Hours wraps past one day, so 25 h 3 min 7 s shows as 1:03:07 in H_MM_SS. MM_SS drops
			// the hours entirely.
			TimeSpan diff = endTimestamp.Subtract (DateTime.Now);
			if (diff.TotalSeconds > 0) {
				ready = false;

				foreach (CustomTimerObserverEntry entry in observers) {
					string format = string.Empty;
					if (entry.format == CustomTimerFormat.H_MM_SS) {
						format = "{0}:{1:D2}:{2:D2}";
					} else if (entry.format == CustomTimerFormat.MM_SS) {
						format = "{1:D2}:{2:D2}";
					}

					entry.textField.text = string.Format (format, diff.Hours, diff.Minutes, diff.Seconds);
				}
			} else if (!ready) {
				ready = true;
				readyCallback.Invoke ();
			}

		}
		tick++;
	}

	private DateTime ReadTimestamp(string key, DateTime defaultValue) {
		// The value is stored as DateTime.ToBinary text. A missing key reads as 0 and returns the
		// default.
		long timestamp = Convert.ToInt64(PlayerPrefs.GetString(key, "0"));
		if (timestamp == 0) {
			return defaultValue;
		}
		return DateTime.FromBinary(timestamp);
	}

	private void WriteTimestamp(string key, DateTime time) {
		PlayerPrefs.SetString (key, time.ToBinary().ToString());
	}
}
