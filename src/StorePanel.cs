/*
 * Shows three flavour buttons and an unlock-everything purchase. Start gathers flavour entries
 * "5", "6" and "7" from GameManager in that order. It then greys and disables the watch button at
 * the same index for each flavour that is already unlocked. A category click closes the store.
 * Only when that flavour is still locked does it store the unlock target on InAppPurchases and
 * start a rewarded video.
 */
using System.Collections.Generic;
using UnityEngine;

public class StorePanel : BasePanel
{


    public Texture[] itemsTextures; // The Item Textures to show on the popup when an item is clicked to buy.
    public UITexture[] watchVideoButtons;

    List<BaseItem> categoriesList;

    public UIButton buyButton;
    public Texture watchButtonGreyed, buyButtonGreyed;
    /// <summary>
    /// The list is created in Awake so it exists before Start fills it.
    /// </summary>
    void Awake()
    {
        categoriesList = new List<BaseItem>();
    }
    void Start()
    {
        // The list index is the button index: categoriesList[i] pairs with watchVideoButtons[i]
        // and itemsTextures[i], so both arrays need at least three entries.
        categoriesList.Add(Singleton<GameManager>.Instance.flavoursDictionary["5"]);
        categoriesList.Add(Singleton<GameManager>.Instance.flavoursDictionary["6"]);
        categoriesList.Add(Singleton<GameManager>.Instance.flavoursDictionary["7"]);

        for (int i = 0; i < categoriesList.Count; i++)
        {
            if (categoriesList[i].isLocked == false)
            {
                watchVideoButtons[i].mainTexture = watchButtonGreyed;
                watchVideoButtons[i].transform.GetComponent<UIButton>().isEnabled = false;
            }
        }

        if (Singleton<InAppPurchases>.Instance.EverythingUnlocked)
        {
            buyButton.isEnabled = false;
            buyButton.transform.GetComponent<UITexture>().mainTexture = buyButtonGreyed;
        }
    }
    public void OnCategoryOneClicked()
    {
        Singleton<SoundManager>.Instance.PlayButtonSound();
        // The store closes first; when the flavour is locked the unlock target is set and the
        // rewarded video is started.
        GameNavigationController.Instance.PopMenu();
        if (categoriesList[0].isLocked)
        {
            Singleton<InAppPurchases>.Instance.itemToUnlockText = "Mango Flavour";
            Singleton<InAppPurchases>.Instance.itemToUnlockTexture = itemsTextures[0];
            Singleton<InAppPurchases>.Instance.itemToUnlock = categoriesList[0];
            AdManager.Instance.ShowRewardedVedio();
        }

    }

    /// <summary>
    /// Same flow as OnCategoryOneClicked for the second flavour; if that flavour is already
    /// unlocked, the click only closes the store.
    /// </summary>
    public void OnCategoryTwoClicked()
    {
        Singleton<SoundManager>.Instance.PlayButtonSound();
        GameNavigationController.Instance.PopMenu();
        if (categoriesList[1].isLocked)
        {
            Singleton<InAppPurchases>.Instance.itemToUnlockText = "Blue-berry Flavour";
            Singleton<InAppPurchases>.Instance.itemToUnlockTexture = itemsTextures[1];
            Singleton<InAppPurchases>.Instance.itemToUnlock = categoriesList[1];
            AdManager.Instance.ShowRewardedVedio();
        }
    }

    public void OnCategoryThreeClicked()
    {
        Singleton<SoundManager>.Instance.PlayButtonSound();
        GameNavigationController.Instance.PopMenu();
        if (categoriesList[2].isLocked)
        {
            Singleton<InAppPurchases>.Instance.itemToUnlockText = "Fig Flavour";
            Singleton<InAppPurchases>.Instance.itemToUnlockTexture = itemsTextures[2];
            Singleton<InAppPurchases>.Instance.itemToUnlock = categoriesList[2];
            AdManager.Instance.ShowRewardedVedio();
        }
    }


    /// <summary>
    /// The store is closed before the purchase is requested.
    /// </summary>
    public void OnUnlockEverythingClicked()
    {
        Singleton<SoundManager>.Instance.PlayButtonSound();
        GameNavigationController.Instance.PopMenu();
        Singleton<InAppPurchases>.Instance.purchaseEverything();
    }

    public void OnCloseButtonClicked()
    {
        Singleton<SoundManager>.Instance.PlayButtonSound();
        GameNavigationController.Instance.PopMenu();
    }

    /// <summary>
    /// Unlike the other buttons, restoring purchases leaves the store open.
    /// </summary>
    public void OnRestoreButtonClicked()
    {
        Singleton<SoundManager>.Instance.PlayButtonSound();
        Singleton<InAppPurchases>.Instance.restorePurchases();
    }

}
