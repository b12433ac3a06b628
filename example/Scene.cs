/*
 * Builds the objects of the game's scene and wires them as the inspector would. Everything goes
 * through Add, which registers each object so that Send can pass the engine's calls (OnEnable,
 * Start, Update, the pause and quit calls) to each one in creation order. The core scripts share
 * one GameObject, the labels, the sound button, the timer labels, the rubies and the rotator each
 * get their own, and the public fields let the host reach any of them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The objects that the game's scene would hold, with their fields set as the inspector would set
/// them, blank placeholder clips and font included. The host sends them the engine's calls.
/// </summary>
public class Scene {

	/// <summary>
	/// The objects in creation order, which is the order Send reaches them; an object made with new
	/// GameObject outside Add never gets Send's calls.
	/// </summary>
	private List<GameObject> objects = new List<GameObject> ();
	public GameObject game;
	public GameScript core;
	public CustomIAP iap;
	public CustomLocalizer localizer;
	public CustomSoundManager soundManager;
	public CustomTimer timer;
	public List<Text> labels = new List<Text> ();
	public Image soundButton;
	public Text timerLabel, shortTimerLabel;
	public ParticleSystem particles;
	public CustomPunchRotator rotator;

	public Scene () {
		game = Add ("Game");
		core = game.AddComponent<GameScript> ();
		iap = game.AddComponent<CustomIAP> ();
		localizer = game.AddComponent<CustomLocalizer> ();
		// The localizer hands this font to labels for languages that need it; LocalizerTests
		// expects it on a label after switching to zh-CN.
		localizer.fallbackFont = new Font { name = "fallback font" };
		soundManager = game.AddComponent<CustomSoundManager> ();
		soundManager.sourceDefault = game.AddComponent<AudioSource> ();
		// Unpitched sounds go to sourceDefault and pitched ones to these two; SoundTests shows
		// which of the two is picked.
		soundManager.pitchSources = new List<AudioSource> { game.AddComponent<AudioSource> (), game.AddComponent<AudioSource> () };
		// Its index must match CustomSoundEntry: RUBY_COLLECT is 0.
		soundManager.sounds = new [] { new AudioClip { name = "ruby_collect" } };
		// Eight clips named piano_1 to piano_8; ten taps of SCALE play them in order and then wrap
		// to piano_1 and piano_2.
		soundManager.pianoSounds = new AudioClip[8];
		for (int i = 0; i < 8; i++) {
			soundManager.pianoSounds [i] = new AudioClip { name = "piano_" + (i + 1) };
		}
		soundManager.enabledColor = new Color (1f, 1f, 1f);
		soundManager.disabledColor = new Color (0.5f, 0.5f, 0.5f);
		timer = game.AddComponent<CustomTimer> ();
		timer.coreLink = core;
		timer.readyCallback = new UnityEvent ();
		core.localizer = localizer;
		core.soundManager = soundManager;
		core.timer = timer;

		// Each key becomes one label; in English they read BEST, RATE US and WORDS.
		foreach (string key in new [] { "best", "rate_us", "words" }) {
			GameObject label = Add ("Label " + key);
			labels.Add (label.AddComponent<Text> ());
			CustomLocalizedField field = label.AddComponent<CustomLocalizedField> ();
			field.key = key;
			field.localizer = localizer;
		}

		// The button's Image sits two levels above its line.
		soundButton = Add ("Sound button").AddComponent<Image> ();
		GameObject icon = Add ("Sound icon", soundButton.transform);
		soundManager.soundButtonLine = Add ("Sound line", icon.transform);

		timerLabel = Add ("Timer").AddComponent<Text> ();
		shortTimerLabel = Add ("Short timer").AddComponent<Text> ();
		// For 3725 seconds, H_MM_SS gives 1:02:05 and MM_SS gives 02:05.
		timer.observers = new List<CustomTimer.CustomTimerObserverEntry> {
			new CustomTimer.CustomTimerObserverEntry { format = CustomTimer.CustomTimerFormat.H_MM_SS, textField = timerLabel },
			new CustomTimer.CustomTimerObserverEntry { format = CustomTimer.CustomTimerFormat.MM_SS, textField = shortTimerLabel },
		};

		GameObject rubies = Add ("Rubies");
		particles = rubies.AddComponent<ParticleSystem> ();
		// On the same object as the ParticleSystem, so the script can read that system's particle
		// count.
		rubies.AddComponent<CustomParticleSystem> ().soundManager = soundManager;

		// The rotator turns about its parent's up axis, and rotations are not carried down to
		// children, so the parent's rotation matters only through that axis.
		rotator = Add ("Punch", Add ("Punch parent").transform).AddComponent<CustomPunchRotator> ();
	}

	private GameObject Add (string name, Transform parent = null) {
		GameObject o = new GameObject (name);
		o.transform.parent = parent;
		objects.Add (o);
		return o;
	}

	/// <summary>
	/// Sends an engine's call to every object of the scene.
	/// </summary>
	public void Send (string message, object value = null) {
		// SendMessage calls the method only on components that have it, so one message can go to
		// every object; within "Game" the components run in the order added, GameScript first.
		objects.ForEach (o => o.SendMessage (message, value));
	}

	/// <summary>
	/// Every object gets OnEnable before any object gets Start.
	/// </summary>
	public void Start () {
		Send ("OnEnable");
		Send ("Start");
	}

	/// <summary>
	/// A frame is one Update sent to every object; scripts that count frames advance by one per
	/// round.
	/// </summary>
	public void Frames (int count) {
		for (int i = 0; i < count; i++) {
			Send ("Update");
		}
	}
}
