/*
 * Fills the sibling UIPopupList with Localization's known languages and selects the current one;
 * choosing an entry sets Localization.language from UIPopupList.current. Refresh runs in Awake and
 * can be called again to replace the items.
 */
using UnityEngine;

/// <summary>
/// Language selection screen.
/// </summary>

[RequireComponent(typeof(UIPopupList))]
[AddComponentMenu("NGUI/Interaction/Language Selection")]
public class LanguageSelection : MonoBehaviour
{
	UIPopupList mList;

	void Awake ()
	{
		mList = GetComponent<UIPopupList>();
		Refresh();
	}

	void Start ()
	{
		EventDelegate.Add(mList.onChange, delegate ()
		{
			Localization.language = UIPopupList.current.value;
		});
	}

	/// <summary>
	/// Refresh all labels affected by localization.
	/// </summary>

	public void Refresh ()
	{
		if (mList != null && Localization.knownLanguages != null)
		{
			mList.Clear();

			for (int i = 0, imax = Localization.knownLanguages.Length; i < imax; ++i)
				mList.items.Add(Localization.knownLanguages[i]);

			mList.value = Localization.language;
		}
	}
}
