// Stand-in for the Android device: the few Java classes that CustomNative reaches through
// AndroidJavaClass, answered as the device would. The device holds no app until the host installs one,
// and its default locale is read from LANG as Java reads it on a Linux machine.
using System;
using System.Collections.Generic;

namespace AndroidDevice
{
	public static class Device
	{
		public static List<string> installedPackages = new List<string> ();

		internal static Dictionary<string, Type> classes = new Dictionary<string, Type> {
			{ "com.unity3d.player.UnityPlayer", typeof (UnityPlayer) },
			{ "java/util/Locale", typeof (Locale) },
		};
	}

	public class UnityPlayer
	{
		public static Activity currentActivity = new Activity ();
	}

	public class Activity
	{
		public PackageManager getPackageManager () { return new PackageManager (); }
	}

	public class PackageManager
	{
		public Intent getLaunchIntentForPackage (string packageName)
		{
			return Device.installedPackages.Contains (packageName) ? new Intent () : null;
		}
	}

	public class Intent { }

	public class Locale
	{
		private string value;

		/// <summary>
		/// language_COUNTRY from LANG, its codeset and modifier dropped; en_US when LANG is unset, C
		/// or POSIX.
		/// </summary>
		public static Locale getDefault ()
		{
			string lang = (Environment.GetEnvironmentVariable ("LANG") ?? string.Empty).Split ('.', '@') [0];
			return new Locale { value = lang == string.Empty || lang == "C" || lang == "POSIX" ? "en_US" : lang };
		}

		public string toString () { return value; }
	}
}
