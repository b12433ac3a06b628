/*
 * Checks that localized labels follow the localizer: their text is upper-cased in the chosen
 * language, a label started after Init gets its text at once, every later Init rewrites all the
 * labels, and unknown locales fall back to English.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LocalizerTests : GameTest {

	[Fact]
	public void LabelsShowTheChosenLanguageUpperCased () {
		Text best = scene.labels [0];
		best.text = "placeholder";
		// Start before any Init must leave the text as it was.
		best.gameObject.SendMessage ("Start");
		Assert.Equal ("placeholder", best.text);

		scene.localizer.Init ("zh-CN");
		Assert.Equal ("纪录", best.text);
		Assert.Same (scene.localizer.fallbackFont, best.font);

		// This object is built outside the scene, so only the test's own Start call registers it.
		GameObject late = new GameObject ("Late label");
		Text lateText = late.AddComponent<Text> ();
		CustomLocalizedField field = late.AddComponent<CustomLocalizedField> ();
		field.key = "rate_us";
		field.localizer = scene.localizer;
		late.SendMessage ("Start");
		Assert.Equal ("给我们评个分吧!", lateText.text);

		// Both the scene's label and the late one must follow this switch.
		scene.localizer.Init ("fr-FR");
		Assert.Equal ("MEILLEUR", best.text);
		Assert.Equal ("NOTE LE JEU", lateText.text);
	}

	[Fact]
	public void LocalesPickTheirLanguage () {
		// German has no entry, so English is chosen.
		scene.localizer.Init ("de-DE");
		Assert.Equal (CustomLocalizer.Language.EN, scene.localizer.GetLang ());
		scene.localizer.Init ("pt-PT");
		Assert.Equal (CustomLocalizer.Language.PT, scene.localizer.GetLang ());
		scene.localizer.Init ("pt-BR");
		Assert.Equal (CustomLocalizer.Language.PT_BR, scene.localizer.GetLang ());
	}
}
