using System.Linq;
using UnityEngine;
using Xunit;
using GS = GameNavigationController.GameState;

public class MenuTests
{
	static string Text(string n) { return Game.Find(n).GetComponent<UILabel>().text; }

	[Fact]
	public void MainMenuShowsABannerOpensPolicyAndLinksAndMutes()
	{
		AdNetwork.bannerShown = false;
		Game.Start();
		Assert.Equal(GS.MainMenu, Game.Top);
		Assert.True(AdNetwork.bannerShown);
		Game.Click("OnClickPrivacyPolicy");
		Assert.Equal(GS.PrivacyPolicy, Game.Top);
		Game.Click("OnOkButtonClicked");
		Assert.Equal(GS.MainMenu, Game.Top);
		Game.Click("OnClickMoreGames");
		Game.Click("OnClickFeedBack");
		Assert.Equal(new[] { Game.Manager.moreGame, Game.Manager.rateUrl }, Application.openedURLs);
		Assert.Equal("button", SoundManager.Instance.effectSource.lastOneShot.name);

		Game.Click("SoundOnBtnCallBack");
		Assert.Equal(0, AudioListener.volume);
		Game.Find("musicOff");
		Assert.Null(GameScene.Find("musicOn"));
		Game.Click("SoundOnBtnCallBack");
		Assert.Equal(1, AudioListener.volume);
		Game.Find("musicOn");
		Assert.Null(GameScene.Find("musicOff"));
	}

	[Fact]
	public void DailyBonusUnlocksTheFirstLockedFlavourOnceADay()
	{
		Game.Start();
		var f = Game.Manager.flavoursDictionary;
		Game.Click("OnClickDailyBonus");
		Assert.Equal(GS.DailyBonus, Game.Top);
		Assert.False(f["3"].isLocked);
		Assert.Equal("Banana Flavour unlocked!", Text("bonusText"));
		Game.Click("OnOkButtonClicked");
		Assert.Equal(GS.MainMenu, Game.Top);

		Game.Click("OnClickDailyBonus");
		Assert.True(f["4"].isLocked);
		Assert.Equal("Come back tomorrow for another flavour!", Text("bonusText"));
	}

	[Fact]
	public void RateUsFromTheEatingScreenFillsStarsAndSendsLowRatingsToMailAndHighOnesToTheStore()
	{
		Game.Start();
		GameNavigationController.Instance.PushPanel(GS.FinalScene);
		Engine.Frame();
		Game.Click("RateUsClicked");
		Assert.Equal(GS.RateUs, Game.Top);
		Assert.Empty(Application.openedURLs);
		Game.Click("4");
		Game.Click("2");
		Assert.Equal(new[] { "fullStar", "fullStar", "emptyStar", "emptyStar", "emptyStar" }, "12345".Select(c => Game.Texture(c.ToString()).mainTexture.name));
		Game.Click("btnRate");
		Assert.Equal(GS.FinalScene, Game.Top);
		string mail = Application.openedURLs.Single();
		Assert.StartsWith("mailto:", mail);
		Assert.Contains("subject=Deficiencies%20in%20Icecream%20Maker", mail);
		Assert.DoesNotContain("+", mail);

		// Three stars is the lowest rating sent to the store.
		Game.Click("RateUsClicked");
		Game.Click("3");
		Game.Click("btnRate");
		Assert.Equal("market://details?id=", Application.openedURLs.Last());

		Game.Click("RateUsClicked");
		Game.Click("btnNotNow");
		Assert.Equal(GS.FinalScene, Game.Top);
		Assert.Equal(2, Application.openedURLs.Count);
	}

	[Fact]
	public void PopupsKeepThePanelBelowFullPanelsAreMadeAfreshAndPopToStateClearsTheStack()
	{
		Game.Start();
		var nav = GameNavigationController.Instance;
		MainMenuPanel m = Object.FindObjectOfType<MainMenuPanel>();
		Game.Click("OnClickPrivacyPolicy");
		Game.Click("OnOkButtonClicked");
		Assert.Same(m, Object.FindObjectOfType<BasePanel>());
		Assert.True(m);

		Game.Click("OnClickPlay");
		Assert.False(m);
		SelectionScreenPanel s = Object.FindObjectOfType<SelectionScreenPanel>();
		Game.Click("1");
		Engine.Step(3);
		Assert.Equal(GS.collectingItems, Game.Top);
		nav.PopMenu();
		Engine.Frame();
		Assert.NotSame(s, Assert.IsType<SelectionScreenPanel>(Assert.Single(Object.FindObjectsOfType<BasePanel>())));
		Assert.Equal(0, Game.Manager.fruitNumber);

		nav.PushPanel(GS.collectingItems);
		nav.PushPanel(GS.Store);
		Engine.Frame();
		nav.PopMenuToState(GS.MainMenu);
		Engine.Frame();
		Assert.Equal(new[] { GS.MainMenu }, nav.stateStack);
		Assert.IsType<MainMenuPanel>(Assert.Single(Object.FindObjectsOfType<BasePanel>()));
		Game.Find("OnClickPlay");
	}
}
