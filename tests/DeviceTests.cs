/*
 * Checks the game against device settings: a Brazilian LANG must switch the language and all three
 * labels to Brazilian Portuguese, and CheckURLScheme must answer true only for an installed
 * package.
 */
using System;
using Xunit;

public class DeviceTests : GameTest {

	[Fact]
	public void BrazilianDeviceGetsBrazilianLabels () {
		// The device drops ".UTF-8" and reports the locale pt_BR.
		Environment.SetEnvironmentVariable ("LANG", "pt_BR.UTF-8");

		scene.Start ();

		Assert.Equal (CustomLocalizer.Language.PT_BR, scene.localizer.GetLang ());
		Assert.Equal (new [] { "MELHOR", "AVALIE A GENTE", "PALAVRAS" }, scene.labels.ConvertAll (l => l.text));
	}

	[Fact]
	public void CheckURLSchemeFindsOnlyInstalledApps () {
		// The other package name stays uninstalled, so it must give false.
		AndroidDevice.Device.installedPackages.Add ("com.example.floors");

		Assert.True (CustomNative.CheckURLScheme ("com.example.floors"));
		Assert.False (CustomNative.CheckURLScheme ("com.example.other"));
	}
}
