using UnityEngine;
using Xunit;
using GS = GameNavigationController.GameState;

// Plays the steps of one ice cream, flavour "0", as a player would.
static class Play
{
	// Runs the game until the object shows and takes input.
	public static void Wait(string n)
	{
		for (int i = 0; i < 600 && !Live(n); i++) Engine.Frame();
	}

	static bool Live(string n)
	{
		GameObject g = GameScene.Find(n);
		return g != null && g.GetComponent<BoxCollider>().enabled;
	}

	public static void Drag(string n, string t)
	{
		Wait(n);
		Game.Drag(n, t);
	}

	public static void Next(string n)
	{
		Wait(n);
		Game.Click(n);
	}

	public static void ToCollecting()
	{
		Game.Start();
		Game.Click("OnClickPlay");
		Game.Click("0");
		Engine.Step(3);
		Assert.Equal(GS.collectingItems, Game.Top);
	}

	// Drops each item on the table: each takes the next depth from 15.
	public static void Collect()
	{
		int d = 15;
		foreach (string n in new[] { "Item0", "Item1", "OnClickLeftCabnet", "Item3", "OnClickRightCabnet", "Item5", "Item6", "Item7", "Item8" })
		{
			Assert.Null(GameScene.Find("OnNextButton"));
			if (n[0] == 'O') Game.Click(n);
			else
			{
				Game.Drag(n, "table");
				Assert.Equal(d++, Game.Texture(n).depth);
			}
		}
	}

	public static void Mix()
	{
		foreach (string n in new[] { "Milk", "Cream", "IceCreamPowder", "Sugar", "Egg" }) Drag(n, "bowl");
		Wait("Mixer");
		UICamera.Press(Game.Find("Mixer"), true);
		Next("nextButtonClick");
	}

	public static void Make()
	{
		Drag("Bowl", "machine");
		Drag("Cap", "capPlacement");
		Next("JugButton");
		Next("OnNextButton");
	}

	public static void ToServing()
	{
		ToCollecting();
		Collect();
		Game.Click("OnNextButton");
		Mix();
		Make();
		Assert.Equal(GS.ServingScene, Game.Top);
	}
}

public class MakingTests
{
	[Fact]
	public void CollectingTakesTheLiveItemsInTurnThenOpensMixing()
	{
		Play.ToCollecting();
		GameObject g = Game.Find("Item1");
		Vector3 p = g.transform.position;
		Assert.False(UICamera.Drag(g, Game.Find("table").transform.position));
		Assert.Equal(p, g.transform.position);

		Play.Collect();
		Assert.Equal(9, Game.Manager.collectionItemNumber);
		Game.Click("OnNextButton");
		Assert.Equal(GS.MixingScene, Game.Top);
	}

	[Fact]
	public void MixingAddsEachIngredientInTurnThenOpensTheMachine()
	{
		Play.ToCollecting();
		Play.Collect();
		Game.Click("OnNextButton");
		string[] s = { "Milk", "Cream", "IceCreamPowder", "Sugar", "Egg", "Mixer" };
		for (int i = 0; i < 5; i++)
		{
			Play.Wait(s[i]);
			for (int j = 0; j < 6; j++) Assert.Equal(i == j, GameScene.Find(s[j]) != null);
			Play.Drag(s[i], "bowl");
		}
		Play.Wait("Mixer");
		UITexture m = Game.Texture("finalMixture");
		Assert.Equal(0, m.alpha);
		UICamera.Press(Game.Find("Mixer"), true);
		Play.Wait("nextButtonClick");
		Assert.True(m.alpha > 0.999f);
		Assert.Null(GameScene.Find("Mixer"));
		Game.Click("nextButtonClick");
		Assert.Equal(GS.IceCreamMakingScene, Game.Top);
	}

	[Fact]
	public void MachineFillsTheJugMixesFiveSecondsThenOpensServing()
	{
		Play.ToCollecting();
		Play.Collect();
		Game.Click("OnNextButton");
		Play.Mix();
		UI2DSprite jug = Game.Find("milkInJug2").GetComponent<UI2DSprite>();
		Assert.Equal(0, jug.fillAmount);
		Play.Drag("Bowl", "machine");
		Play.Drag("Cap", "capPlacement");
		Assert.Equal(1, jug.fillAmount);
		Play.Next("JugButton");
		AudioSource a = SoundManager.Instance.loopSource;
		Assert.True(a.isPlaying);
		Assert.Equal("jugMixing", a.clip.name);
		Engine.Step(4.8f);
		Assert.True(a.isPlaying);
		Assert.Null(GameScene.Find("OnNextButton"));
		Engine.Step(0.2f);
		Assert.False(a.isPlaying);
		Game.Click("OnNextButton");
		Assert.Equal(GS.ServingScene, Game.Top);
	}

	[Fact]
	public void ADroppedToolGoesBackToItsStart()
	{
		Game.Start();
		GameNavigationController.Instance.PushPanel(GS.MixingScene);
		Play.Wait("Milk");
		GameObject m = Game.Find("Milk");
		Vector3 s = m.transform.position, p = new Vector3(1, 0.5f, 0);
		Assert.True(UICamera.Drag(m, p));
		Assert.Equal(p, m.transform.position);
		Engine.Step(1);
		Assert.Equal(s.x, m.transform.position.x, 2);
		Assert.Equal(s.y, m.transform.position.y, 2);
	}
}
