/*
 * Buying or restoring the single product goes through AppStore callbacks, and either path on
 * success runs UnlockEverything. That clears isLocked on every item of all six GameManager
 * dictionaries, sets EverythingUnlocked, broadcasts UpdateUIChanges and pushes the congratulation
 * popup.
 */
using System.Collections.Generic;
using UnityEngine;

// The one purchase, "unlock_everything", which unlocks every item.
public class InAppPurchases : Singleton<InAppPurchases> {

	public BaseItem itemToUnlock;
	public string itemToUnlockText;
	public Texture itemToUnlockTexture;
	public bool EverythingUnlocked;

	const string productId = "unlock_everything";

	public void purchaseEverything()
	{
		AppStore.Purchase(productId, paid => { if(paid) UnlockEverything(); });
	}

	public void restorePurchases()
	{
		// Only a returned id list that contains productId unlocks; an empty list or a failed
		// purchase changes nothing.
		AppStore.Restore(owned => { if(System.Array.IndexOf(owned, productId) >= 0) UnlockEverything(); });
	}

	void UnlockEverything()
	{
		GameManager gm = GameManager.Instance;
		foreach(Dictionary<string, BaseItem> items in new[] { gm.flavoursDictionary, gm.coneDictionary, gm.scoopDictionary, gm.sprinklesDictionary, gm.syrupsDictionary, gm.wafersDictionary })
		{
			foreach(BaseItem item in items.Values) item.isLocked = false;
		}
		EverythingUnlocked = true;
		NGUITools.Broadcast("UpdateUIChanges");
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.StoreCongratzPopup);
	}
}
