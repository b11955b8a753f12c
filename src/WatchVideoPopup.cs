/*
 * Shows the item that the caller stored on InAppPurchases and offers a rewarded video, the store
 * or the unlock-everything purchase. Each of these buttons pops this popup before acting.
 */
using UnityEngine;

public class WatchVideoPopup : BasePanel {

    public UITexture itemToUnlockTexture;
    public UILabel itemToUnloclText;
	// Use this for initialization
	void Start () {

        // The caller must set itemToUnlockTexture and itemToUnlockText before pushing this panel;
        // a null texture makes the size check below throw.
        itemToUnlockTexture.mainTexture = Singleton<InAppPurchases>.Instance.itemToUnlockTexture;
        itemToUnloclText.text = Singleton<InAppPurchases>.Instance.itemToUnlockText;
        itemToUnlockTexture.MakePixelPerfect();
        // The longer side is capped at 90 pixels with the aspect ratio kept. Example: a 120x60
        // texture gets width 90 and, based on width, height 45, while a 60x80 texture keeps its
        // pixel-perfect size.
        if (Singleton<InAppPurchases>.Instance.itemToUnlockTexture.height > Singleton<InAppPurchases>.Instance.itemToUnlockTexture.width)
        {
            if (Singleton<InAppPurchases>.Instance.itemToUnlockTexture.height > 90)
            {
                itemToUnlockTexture.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;
                itemToUnlockTexture.height = 90;
            }
        }
        else
        {
            if (Singleton<InAppPurchases>.Instance.itemToUnlockTexture.width > 90)
            {
                itemToUnlockTexture.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
                itemToUnlockTexture.width = 90;
            }
        }
	}


    public void OnWatchVideoButtonClicked()
    {
        Singleton<SoundManager>.Instance.PlayButtonSound();
        GameNavigationController.Instance.PopMenu();
        AdManager.Instance.ShowRewardedVedio();
    }

    public void OnStoreButtonClicked()
    {
        Singleton<SoundManager>.Instance.PlayButtonSound();
        GameNavigationController.Instance.PopMenu();
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.Store);
    }

    public void OnUnlockEverythingClicked()
    {
        Singleton<SoundManager>.Instance.PlayButtonSound();
        GameNavigationController.Instance.PopMenu();
        Singleton<InAppPurchases>.Instance.purchaseEverything();
    }

    /// <summary>
    /// Broadcasting ToggleSurprizeBoxClicked clears a SurprizeBox's pending click, so a later
    /// reward does not advance the box's saved index.
    /// </summary>
    public void OnCancelButtonClicked()
    {
        if (Singleton<GameManager>.Instance.onUnlockCharacterClicked)
        {
            Singleton<GameManager>.Instance.onUnlockCharacterClicked = false;
        }
        Singleton<SoundManager>.Instance.PlayButtonSound();
        NGUITools.Broadcast("ToggleSurprizeBoxClicked");
        GameNavigationController.Instance.PopMenu();
    
    }

   
}
