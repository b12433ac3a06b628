/*
 * Plays sound effects and piano songs one note per call, but only while the sound flag is on.
 * SetSound saves the flag in PlayerPrefs and updates the look of the toggle button.
 */
using UnityEngine;
using System.Collections.Generic;

public class CustomSoundManager : MonoBehaviour {
	
	public AudioSource sourceDefault;
	public List<AudioSource> pitchSources;
	public AudioClip[] sounds;
	private int pianoStep = 0;
	public AudioClip[] pianoSounds;
	
	/// <summary>
	/// Each song lists 1-based indices into pianoSounds. PlayPiano subtracts one and skips any
	/// negative result, so a 0 entry plays nothing.
	/// </summary>
	private int[][] songs = new int[][] {
		new int [] { 1, 2, 3, 4, 5, 6, 7, 8 },
		new int [] { 1, 1, 5, 5, 6, 6, 5, 4, 4, 3, 3, 2, 2, 1, 5, 5, 4, 4, 3, 3 },
		new int [] { 3, 3, 3, 3, 3, 3, 3, 5, 1, 2, 3, 4, 4, 4, 4, 4, 3, 3, 3, 2, 2, 3, 2, 5 },
		new int [] { 1, 1, 2, 1, 4, 3, 1, 1, 2, 1, 5, 4, 1, 1, 8, 6, 4, 3, 2, 6, 6, 6, 4, 5, 4 },
		new int [] { 1, 4, 6, 4, 6, 5, 4, 2, 1, 1, 4, 6, 4, 6, 5, 8 }
	};
	
	private bool soundEnabled = true;
	
	public GameObject soundButtonLine;
	public Color enabledColor, disabledColor;
	
	public void ToggleSound() {
		SetSound(!soundEnabled);
	}
	
	public void SetSound(bool enabled) {
		soundEnabled = enabled;
		PlayerPrefs.SetInt ("sound", soundEnabled ? 1 : 0);
		
		soundButtonLine.SetActive (!soundEnabled);
		soundButtonLine.transform.parent.parent.gameObject.GetComponent<UnityEngine.UI.Image>().color = soundEnabled ? enabledColor : disabledColor;
	}
	
	public void ResetPiano() {
		pianoStep = 0;
	}
	
	public void PlayPiano(CustomSongEntry songId) {
		if (!soundEnabled) {
			return;
		}
		
		// pianoStep is shared by all songs. Switching songs mid-way continues from the same step,
		// and the step wraps to 0 once it reaches the current song's length.
		if (pianoStep >= songs [(int)songId].Length) {
			pianoStep = 0;
		}
		int note = songs [(int)songId] [pianoStep] - 1;
		if (note >= 0) {
			sourceDefault.PlayOneShot (pianoSounds [note]);
		}
		pianoStep++;
	}
	
	public void PlaySound (CustomSoundEntry id, float pitch = 1.0f)
	{
		if (!soundEnabled) {
			return;
		}
		
		AudioSource playSource = sourceDefault;
		if (pitch != 1.0f) {
			// A non-default pitch uses an idle pitch source, so a clip already playing is not
			// retuned. If every pitch source is busy, the first one is reused and its pitch is
			// changed.
			playSource = pitchSources.Find (x => !x.isPlaying);
			if (!playSource) {
				playSource = pitchSources [0];
			}
			playSource.pitch = pitch;
		}
		playSource.PlayOneShot (sounds [(int)id]);
	}
}
