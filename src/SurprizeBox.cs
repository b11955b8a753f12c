/*
 * Shows a timed surprise-box icon that offers the next locked flavour among entries "8" to "11".
 * The index of that flavour is kept in PlayerPrefs under SBOX_ITEMS, and both Start and each click
 * scan forward from it to the first locked entry. A click hands the item to InAppPurchases and
 * pushes WatchVideoPopup. RewardUser then stores the following index and hides the box, while
 * ToggleSurprizeBoxClicked drops the pending click.
 */
using System.Collections.Generic;
using UnityEngine;

public class SurprizeBox : MonoBehaviour {


    List<BaseItem> itemsToUnlock;

    int itemsToUnlockCount;

    public string[] categoriesText;
    public Texture[] categoriesTextures;
    bool surprizeBoxUsed;
    bool surprizeBoxClick;
    int surprizeBoxItemIndex;
    // Use this for initialization
    void Start () {

        itemsToUnlock = new List<BaseItem>();

        itemsToUnlock.Add(Singleton<GameManager>.Instance.flavoursDictionary["8"]);
        itemsToUnlock.Add(Singleton<GameManager>.Instance.flavoursDictionary["9"]);
        itemsToUnlock.Add(Singleton<GameManager>.Instance.flavoursDictionary["10"]);
        itemsToUnlock.Add(Singleton<GameManager>.Instance.flavoursDictionary["11"]);

        itemsToUnlockCount = itemsToUnlock.Count;

        int startIndex = 0;
        int i = 0;
        // Example: if "8" and "9" are unlocked and "10" is locked, the scan stops at i = 2. If all
        // four are unlocked it ends at 4, and no icon is scheduled.
        for (; i < itemsToUnlockCount; i++)
        {
            if (itemsToUnlock[i].isLocked)
            {
                break;
            }
        }
        startIndex = i;
        PlayerPrefs.SetInt("SBOX_ITEMS", startIndex);
        PlayerPrefs.Save();
        // The icon starts hidden and appears five seconds later only when a locked item remains.
        gameObject.SetActive(false);

        if (startIndex >= itemsToUnlockCount)
        {
            gameObject.SetActive(false);
        }

        if (startIndex < itemsToUnlockCount) Invoke("TurnOnIcon", 5f);
    }


    void TurnOnIcon()
    {
        EmitShineParticles.Instance.EmitTheParticles();
        gameObject.SetActive(true);
        // The icon stays up for 20 seconds; TurnOffIcon then shrinks it with the TweenScale and
        // hides it one second later.
        Invoke("TurnOffIcon", 20f);
    }

    void TurnOffIcon()
    {
        gameObject.GetComponent<TweenScale>().PlayReverse();
        Invoke("TurnOffSurprizeBox", 1f);
    }

    public void OnSurprizeBoxClicked()
    {
        Singleton<SoundManager>.Instance.PlayButtonSound();

        surprizeBoxClick = true;

        int startIndex = PlayerPrefs.GetInt("SBOX_ITEMS", 0);
        // The scan starts from the saved index rather than zero, so entries before it are not
        // offered again.
        int i = startIndex;
        for (; i < itemsToUnlockCount; i++)
        {
            if (itemsToUnlock[i].isLocked)
            {
                break;
            }
        }
        startIndex = i;
        PlayerPrefs.SetInt("SBOX_ITEMS", startIndex);
        PlayerPrefs.Save();

        if (startIndex < itemsToUnlockCount)
        {
            Singleton<InAppPurchases>.Instance.itemToUnlock = itemsToUnlock[startIndex];

            // categoriesText and categoriesTextures are indexed like itemsToUnlock, so each needs
            // an entry for all four flavours.
            Singleton<InAppPurchases>.Instance.itemToUnlockText = categoriesText[startIndex];


            Singleton<InAppPurchases>.Instance.itemToUnlockTexture = categoriesTextures[startIndex];
            // The next index is only remembered here; RewardUser writes it to PlayerPrefs.
            surprizeBoxItemIndex = startIndex + 1;
            GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopup);
        }
    }

    public void TurnOffSurprizeBox()
    {
        surprizeBoxUsed = true;
        gameObject.SetActive(false);

        
    }

    public void RewardUser()
    {
        if (surprizeBoxClick)
        {
            PlayerPrefs.SetInt("SBOX_ITEMS", surprizeBoxItemIndex);
            TurnOffSurprizeBox();
        }
    }

    /// <summary>
    /// WatchVideoPopup's cancel button broadcasts this method by name, so the name must stay as it
    /// is.
    /// </summary>
    public void ToggleSurprizeBoxClicked()
    {
        if (surprizeBoxClick)
        {
            surprizeBoxClick = false;
        }
    }
}
