/*
 * Popup with an unlock-everything purchase and an OK button, both of which pop it. Start clears
 * GameManager's onUnlockCharacterClicked flag when it is set.
 */
using UnityEngine;

public class TryLaterVideoPopup : BasePanel {

   
	void Start () {
        if (Singleton<GameManager>.Instance.onUnlockCharacterClicked)
        {
             Singleton<GameManager>.Instance.onUnlockCharacterClicked = false;
        }
	}

    public void OnUnlockEverythingClicked()
    {
        Singleton<SoundManager>.Instance.PlayButtonSound();
        // Here the purchase is requested before the popup is popped.
        Singleton<InAppPurchases>.Instance.purchaseEverything();
        GameNavigationController.Instance.PopMenu();
    }

    public void OnOKButtonClicked()
    {
        Singleton<SoundManager>.Instance.PlayButtonSound();
        GameNavigationController.Instance.PopMenu();
    }


}
