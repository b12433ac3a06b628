/*
 * Shows the upper-cased string for key in the Text on this GameObject. It registers with the
 * localizer on Start, and the localizer then pushes languages through Flush.
 */
using UnityEngine;
using UnityEngine.UI;

public class CustomLocalizedField : MonoBehaviour {

	public string key;
	public CustomLocalizer localizer;

	private Text textComponent;
	private CustomLocalizer.Language currentLanguage = CustomLocalizer.Language.NOT_SET;

	void Start () {
		textComponent = GetComponent<Text> ();
		localizer.RegisterField (GetComponent<CustomLocalizedField> ());
	}

	public void Flush(CustomLocalizer.Language lang) {
		// The text is rewritten only when the language actually changes, so repeated flushes do
		// nothing. NOT_SET is ignored.
		if (currentLanguage != lang && lang != CustomLocalizer.Language.NOT_SET) {
			currentLanguage = lang;
			if (key != string.Empty) {
				textComponent.text = localizer.GetLocalizedString (key).ToUpper ();
			}

			if (currentLanguage == CustomLocalizer.Language.CN) {
				textComponent.font = localizer.fallbackFont;
			}
		}
	}
}
