using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// The game's core: starts the parts that nothing else starts, and removes ads once they are paid
/// for (CustomIAP on the same GameObject calls RemoveAds).
/// </summary>
public class GameScript : MonoBehaviour {

	public CustomLocalizer localizer;
	public CustomSoundManager soundManager;
	public CustomTimer timer;
	public UnityEvent bannerLoaded = new UnityEvent ();
	public UnityEvent videoCompleted = new UnityEvent ();
	public UnityEvent interstitielClosed = new UnityEvent ();

	void Start () {
		localizer.Init (CustomNative.GetLocale ());
		// Sound is on until the player turns it off.
		soundManager.SetSound (PlayerPrefs.GetInt ("sound", 1) == 1);
		timer.Init ();
		CustomUtils.InitAds (bannerLoaded.Invoke, videoCompleted.Invoke, interstitielClosed.Invoke);
		if (PlayerPrefs.GetInt ("ads_removed", 0) == 0) {
			CustomUtils.ShowBanner ();
		}
	}

	public void RemoveAds () {
		PlayerPrefs.SetInt ("ads_removed", 1);
		CustomUtils.DestroyBanner ();
	}
}
