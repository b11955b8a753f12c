/*
 * Plays the game through named button taps and simulated time to check how locked items are
 * offered and unlocked: flavour selection, rewarded videos, the store's unlock-everything purchase
 * and restore, and the surprise box. Each test begins with Game.Start, taps with Game.Click,
 * advances time with Engine.Step, and then reads the top of the navigation state stack, the lock
 * flags in the manager's item dictionaries, widget textures and saved preferences.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using GS = GameNavigationController.GameState;

public class UnlockTests
{
	/// <summary>
	/// The dictionary is looked up on every access rather than cached, so it always follows the
	/// current Game.Manager.
	/// </summary>
	static Dictionary<string, BaseItem> F { get { return Game.Manager.flavoursDictionary; } }
	static string Tex(string n) { return Game.Texture(n).mainTexture.name; }

	[Fact]
	public void SelectionStartsAnUnlockedFlavourAndOffersALockedOne()
	{
		Game.Start();
		Game.Click("OnClickPlay");
		// Flavour 4 is locked, so tapping it opens the video popup instead of starting play;
		// flavour 1 below is unlocked.
		Game.Click("4");
		Assert.Equal(GS.WatchVideoPopup, Game.Top);
		Assert.Equal("Guava Flavour", Game.Find("itemToUnloclText").GetComponent<UILabel>().text);
		UITexture t = Game.Texture("itemToUnlockTexture");
		Assert.Equal("Fruit4", t.mainTexture.name);
		Assert.Equal((60, 90), (t.width, t.height));
		Game.Click("OnCancelButtonClicked");

		GameObject f = Game.Find("1");
		Transform fx = f.transform.GetChild(1);
		Game.Click("1");
		Assert.True(f.GetComponent<FruitRotation>().enabled);
		// Right after the tap the fruit rotates but emits no particles; by 0.8 s the effect and
		// its sound run, and the scene changes only after 2 more seconds.
		Assert.False(fx.GetComponent<ParticleEmitter>().emit);
		Engine.Step(0.8f);
		Assert.True(fx.GetComponent<ParticleEmitter>().emit);
		Assert.True(fx.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(GS.SelectionScene, Game.Top);
		Engine.Step(2);
		Assert.Equal(GS.collectingItems, Game.Top);
		Assert.Equal(1, Game.Manager.fruitNumber);
	}

	[Fact]
	public void SelectionIgnoresASecondTapDuringTheAnimation()
	{
		Game.Start();
		Game.Click("OnClickPlay");
		Game.Click("0");
		// Both taps during the animation are refused, so the stack gains a single collectingItems
		// and fruitNumber keeps flavour 0.
		Assert.False(UICamera.Click(Game.Find("2")));
		Assert.False(UICamera.Click(Game.Find("5")));
		Engine.Step(3);
		Assert.Equal(new[] { GS.MainMenu, GS.SelectionScene, GS.collectingItems }, GameNavigationController.Instance.stateStack);
		Assert.Equal(0, Game.Manager.fruitNumber);
	}

	[Fact]
	public void RewardedVideoUnlocksTheFlavourOrSaysTryLater()
	{
		Game.Start();
		Game.Click("OnClickPlay");
		Game.Click("4");
		Game.Click("OnWatchVideoButtonClicked");
		Assert.False(F["4"].isLocked);
		// Unlocking hides item 4's first child, while the still-locked item 5 keeps its own shown.
		Assert.False(Game.Find("4").transform.GetChild(0).gameObject.activeSelf);
		Assert.True(Game.Find("5").transform.GetChild(0).gameObject.activeSelf);
		Assert.Equal(GS.StoreCongratzPopup, Game.Top);
		// The congratulations popup is still up at 5.8 s and gone by 6.1 s.
		Engine.Step(5.8f);
		Assert.Equal(GS.StoreCongratzPopup, Game.Top);
		Engine.Step(0.3f);
		Assert.Equal(GS.SelectionScene, Game.Top);

		// With no video ready the watch button leads to the try-later popup and flavour 5 stays
		// locked.
		AdNetwork.videoReady = false;
		Game.Click("5");
		Game.Click("OnWatchVideoButtonClicked");
		Assert.Equal(GS.TryLaterVideoPopup, Game.Top);
		Assert.True(F["5"].isLocked);
		Game.Click("OnOKButtonClicked");
		Assert.Equal(GS.SelectionScene, Game.Top);

		AppStore.MarkPaid("unlock_everything");
		Game.Click("5");
		Game.Click("OnWatchVideoButtonClicked");
		Game.Click("OnUnlockEverythingClicked");
		// The congratulations popup takes the place of the video popup on the stack.
		Assert.Equal(new[] { GS.MainMenu, GS.SelectionScene, GS.StoreCongratzPopup }, GameNavigationController.Instance.stateStack);
		Assert.False(F["5"].isLocked);
	}

	[Fact]
	public void StoreUnlocksByVideoGreysWhatIsUnlockedAndSellsEverythingOnlyWhenPaid()
	{
		Game.Start();
		Game.Click("OnClickStore");
		Game.Click("OnCategoryOneClicked");
		Assert.False(F["5"].isLocked);
		Assert.Equal(GS.StoreCongratzPopup, Game.Top);
		Engine.Step(6.1f);
		Game.Click("OnClickStore");
		// A category already unlocked shows a greyed texture and refuses taps, while category two
		// still offers a video.
		Assert.Equal("watchVideoGreyed", Tex("OnCategoryOneClicked"));
		Assert.False(UICamera.Click(Game.Find("OnCategoryOneClicked")));
		Assert.Equal("watchVideo", Tex("OnCategoryTwoClicked"));

		// With nothing paid, neither restore nor unlock-everything unlocks anything and the store
		// closes to the main menu.
		Game.Click("OnRestoreButtonClicked");
		Game.Click("OnUnlockEverythingClicked");
		Assert.Equal(GS.MainMenu, Game.Top);
		Assert.True(F["6"].isLocked);

		AppStore.MarkPaid("unlock_everything");
		Game.Click("OnClickStore");
		Game.Click("OnUnlockEverythingClicked");
		var m = Game.Manager;
		foreach (var d in new[] { m.flavoursDictionary, m.coneDictionary, m.scoopDictionary, m.sprinklesDictionary, m.syrupsDictionary, m.wafersDictionary })
			Assert.All(d.Values, i => Assert.False(i.isLocked));
		Assert.Equal(GS.StoreCongratzPopup, Game.Top);
		Engine.Step(6.1f);
		Game.Click("OnClickStore");
		// After the purchase the buy button is disabled and greyed.
		Assert.False(Game.Find("OnUnlockEverythingClicked").GetComponent<UIButton>().isEnabled);
		Assert.Equal("buyGreyed", Tex("OnUnlockEverythingClicked"));
	}

	[Fact]
	public void RestoreOfAPaidPurchaseUnlocksEverything()
	{
		Game.Start();
		AppStore.MarkPaid("unlock_everything");
		Game.Click("OnClickStore");
		Game.Click("OnRestoreButtonClicked");
		Assert.Equal(GS.StoreCongratzPopup, Game.Top);
		Assert.False(F["11"].isLocked);
		Assert.False(Game.Manager.wafersDictionary["waffers5"].isLocked);
	}

	[Fact]
	public void SurpriseBoxOffersFlavourEightAndCountsOnlyItsOwnReward()
	{
		Game.Start();
		Game.Click("OnClickPlay");
		// The box is still absent at 4.8 s and present by 5.1 s.
		Engine.Step(4.8f);
		Assert.Null(GameScene.Find("OnSurprizeBoxClicked"));
		Engine.Step(0.3f);
		Game.Click("OnSurprizeBoxClicked");
		Assert.Equal(GS.WatchVideoPopup, Game.Top);
		Assert.Equal("Choc,orange Flavour", Game.Find("itemToUnloclText").GetComponent<UILabel>().text);
		Game.Click("OnCancelButtonClicked");

		// A video for another flavour after the cancel is not the box's reward.
		Game.Click("4");
		Game.Click("OnWatchVideoButtonClicked");
		Assert.False(F["4"].isLocked);
		Engine.Step(6.1f);
		// SBOX_ITEMS stays 0 because the unlock did not come through the box.
		Assert.Equal(0, PlayerPrefs.GetInt("SBOX_ITEMS"));

		Game.Click("OnSurprizeBoxClicked");
		Game.Click("OnWatchVideoButtonClicked");
		Assert.False(F["8"].isLocked);
		// Claiming the box's reward removes the box and raises the count to 1.
		Assert.Null(GameScene.Find("OnSurprizeBoxClicked"));
		Assert.Equal(1, PlayerPrefs.GetInt("SBOX_ITEMS"));
	}
}
