/*
 * Shows the privacy policy and closes it by popping the menu on OK.
 */
using UnityEngine;

public class PrivacyPolicyPanel : BasePanel {

	// Use this for initialization
	void Start () {
	
	}
	
	public void OnOkButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();

		GameNavigationController.Instance.PopMenu();
	}
}
