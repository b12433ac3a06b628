/*
 * Checks the sound manager on a started scene, where sound is on. The tests cover the toggle with
 * its saved setting and button look, the choice of audio source for each sound, the piano's note
 * order with wrap-around and reset, and the single ruby sound the particle script plays when
 * rubies are collected.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SoundTests : GameTest {

	/// <summary>
	/// Sound is on after Start, since no setting is saved.
	/// </summary>
	public SoundTests () {
		scene.Start ();
	}

	[Fact]
	public void SoundButtonTogglesSavesAndShowsTheSetting () {
		CustomSoundManager sound = scene.soundManager;

		// First toggle turns sound off and saves 0; the second restores 1.
		sound.ToggleSound ();
		Assert.Equal (0, PlayerPrefs.GetInt ("sound", 1));
		Assert.True (sound.soundButtonLine.activeSelf);
		Assert.Equal (sound.disabledColor, scene.soundButton.color);

		sound.ToggleSound ();
		Assert.Equal (1, PlayerPrefs.GetInt ("sound", 0));
		Assert.False (sound.soundButtonLine.activeSelf);
		Assert.Equal (sound.enabledColor, scene.soundButton.color);
	}

	[Fact]
	public void PitchedSoundsTakeTheFirstFreeSource () {
		CustomSoundManager sound = scene.soundManager;
		AudioSource first = sound.pitchSources [0], second = sound.pitchSources [1];
		AudioClip clip = sound.sounds [(int)CustomSoundEntry.RUBY_COLLECT];

		// Trace: no pitch goes to sourceDefault at 1; with the first source busy, 1.5 goes to the
		// second; with both busy, 2 still goes to the first. Once sound is off, nothing is played
		// at all.
		sound.PlaySound (CustomSoundEntry.RUBY_COLLECT);
		first.isPlaying = true;
		sound.PlaySound (CustomSoundEntry.RUBY_COLLECT, 1.5f);
		second.isPlaying = true;
		sound.PlaySound (CustomSoundEntry.RUBY_COLLECT, 2f);
		sound.SetSound (false);
		sound.PlaySound (CustomSoundEntry.RUBY_COLLECT);
		sound.PlaySound (CustomSoundEntry.RUBY_COLLECT, 2f);

		Assert.Equal (new [] { (clip, 1f) }, sound.sourceDefault.played);
		Assert.Equal (new [] { (clip, 1.5f) }, second.played);
		Assert.Equal (new [] { (clip, 2f) }, first.played);
		// Pitched plays must leave sourceDefault's own pitch unchanged.
		Assert.Equal (1f, sound.sourceDefault.pitch);
	}

	[Fact]
	public void PianoPlaysTheSongNoteByNote () {
		CustomSoundManager sound = scene.soundManager;

		// Ten taps play the eight notes, then wrap to piano_1 and piano_2.
		for (int i = 0; i < 10; i++) {
			sound.PlayPiano (CustomSongEntry.SCALE);
		}
		// After a reset, a new song starts from its first note: piano_1, piano_1, piano_2. The
		// fourth tap, with sound off, adds nothing.
		sound.ResetPiano ();
		sound.PlayPiano (CustomSongEntry.HAPPY_BIRTHDAY);
		sound.PlayPiano (CustomSongEntry.HAPPY_BIRTHDAY);
		sound.PlayPiano (CustomSongEntry.HAPPY_BIRTHDAY);
		sound.SetSound (false);
		sound.PlayPiano (CustomSongEntry.HAPPY_BIRTHDAY);

		Assert.Equal (new [] { "piano_1", "piano_2", "piano_3", "piano_4", "piano_5", "piano_6", "piano_7", "piano_8", "piano_1", "piano_2", "piano_1", "piano_1", "piano_2" },
			sound.sourceDefault.played.Select (p => p.clip.name));
	}

	[Fact]
	public void CollectingAPairPlaysOneSound () {
		var played = scene.soundManager.sourceDefault.played;
		scene.particles.particleCount = 5;
		// A drop from 5 to 4 must play exactly one sound, even though the count stays at 4 over
		// the next frames.
		scene.Frames (1);
		scene.particles.particleCount = 4;
		scene.Frames (2);
		Assert.Equal (new [] { scene.soundManager.sounds [0] }, played.Select (p => p.clip));
		// Going on to 3 adds no sound.
		scene.particles.particleCount = 3;
		scene.Frames (1);
		Assert.Single (played);
	}
}
