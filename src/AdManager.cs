/*
 * Banner and interstitial calls pass straight to AdNetwork. A rewarded video goes through a ready
 * check: with none ready, the try-later popup is pushed. Otherwise the finish callback, only for a
 * watched video, broadcasts RewardUser and UpdateUIChanges and then pushes the congratulation
 * popup.
 */
using UnityEngine;

// Banner, interstitial and rewarded video; a watched video unlocks InAppPurchases.itemToUnlock.
public class AdManager : Singleton<AdManager> {

	public void showBanner() { AdNetwork.ShowBanner(); }
	public void hideBanner() { AdNetwork.HideBanner(); }
	public void ShowInterstitiol() { AdNetwork.ShowInterstitial(); }

	public void ShowRewardedVedio()
	{
		if(!AdNetwork.IsVideoReady())
		{
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.TryLaterVideoPopup);
			return;
		}
		AdNetwork.ShowRewardedVideo(OnVideoFinished);
	}

	void OnVideoFinished(bool watched)
	{
		if(!watched) return;
		InAppPurchases.Instance.itemToUnlock.isLocked = false;
		NGUITools.Broadcast("RewardUser");
		NGUITools.Broadcast("UpdateUIChanges");
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.StoreCongratzPopup);
	}
}
