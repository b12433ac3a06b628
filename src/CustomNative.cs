using UnityEngine;


/// <summary>
/// For native (non-C#, non-MonoBehaviour) code interfacing.
/// </summary>
public class CustomNative {
	
	/// <summary>
	/// Checks to see if the device contains an app listening for the given bundle URL scheme.
	/// </summary>
	/// <returns><c>true</c>, if URL scheme was checked, <c>false</c> otherwise.</returns>
	/// <param name="bundle">Bundle URL scheme.</param>
	public static bool CheckURLScheme (string bundle)
	{
		bool retVal = false;
		
		#if UNITY_ANDROID && !UNITY_EDITOR
		//Get the package manager
		AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject joCurrentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaObject joPackageManager = joCurrentActivity.Call<AndroidJavaObject>("getPackageManager");
		AndroidJavaObject joLaunchIntent = null;
		
		//call native code
		try {
			joLaunchIntent = joPackageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage", bundle);
			retVal = joLaunchIntent != null;
		} catch {/* do nothing */}
		#endif
		
		return retVal;
	}

	public static string GetLocale() {
		string retVal = "en-US";

		#if UNITY_ANDROID && !UNITY_EDITOR
		AndroidJavaClass jcLocale = new AndroidJavaClass("java/util/Locale");
		AndroidJavaObject defLocale = jcLocale.CallStatic<AndroidJavaObject>("getDefault");
		retVal = defLocale.Call<string>("toString");
		#endif

		return retVal;
	}
}
