/*
 * Tests the serving and eating screens by driving the game as a player would. Clicks name items or
 * UI handlers, Engine.Frame and Engine.Step advance time, and Play.ToServing or Game.Start with
 * Open set up the scene. Assertions read texture names in each slot, GameManager fields,
 * positions, the paint texture's pixels and the navigation stack top.
 */
using UnityEngine;
using Xunit;
using GS = GameNavigationController.GameState;

public class ServingTests
{
	/// <summary>
	/// Returns the main texture name on the object found by w, or null when that slot shows
	/// nothing, so null means "not placed".
	/// </summary>
	static string Name(string w)
	{
		Texture t = Game.Texture(w).mainTexture;
		return t == null ? null : t.name;
	}

	static void Open(GS s)
	{
		GameNavigationController.Instance.PushPanel(s);
		Engine.Frame();
	}

	/// <summary>
	/// Checks that the watch-video popup is on top, then joins the offered item's label and texture
	/// name with a space, for example "Cone Cone3".
	/// </summary>
	static string Offered()
	{
		Assert.Equal(GS.WatchVideoPopup, Game.Top);
		return Game.Find("itemToUnloclText").GetComponent<UILabel>().text + " " + Name("itemToUnlockTexture");
	}

	[Fact]
	public void ServingBuildsTheConeThenOpensEating()
	{
		Play.ToServing();
		// Cone3 opens the unlock popup instead of being placed, so after cancelling the cone slot
		// is still empty.
		Game.Click("Cone3");
		Assert.Equal("Cone Cone3", Offered());
		Game.Click("OnCancelButtonClicked");
		Assert.Null(Name("cone"));
		Transform g = Game.Find("mainGrid").transform;
		float x = g.localPosition.x;
		Game.Click("Cone0");
		Assert.Equal(x, g.localPosition.x);
		// The grid keeps its x in the click's own frame and only slides left once half a second of
		// steps has run.
		Engine.Step(0.5f);
		Assert.True(g.localPosition.x < x);

		string[] t = { "Cone0", "Scoop0", "Scoop1", "Scoop2", "sprinkles0", "Syrups0", "waffers0" };
		// Starts at 1 because Cone0 is already placed, so t[i] lines up with slot w[i].
		for (int i = 1; i < 7; i++) Game.Click(t[i]);
		string[] w = { "cone", "scoop1", "scoop2", "scoop3", "sprinkles", "syrups", "wafers" };
		for (int i = 0; i < 7; i++) Assert.Equal(t[i], Name(w[i]));
		GameManager m = Game.Manager;
		Assert.Equal(t, new[] { m.coneName, m.scoopName, m.scoop2Name, m.scoop3Name, m.sprinklesName, m.syrupsName, m.waferName });
		Assert.Equal(new Vector3(-11, 365), Game.Find("sprinkles").transform.localPosition);
		Assert.Equal(new Vector3(-1, 327), Game.Find("syrups").transform.localPosition);
		Assert.Equal(new Vector3(-1, 404), Game.Find("wafers").transform.localPosition);
		Game.Click("NextButtonClick");
		Assert.Equal(GS.FinalScene, Game.Top);
	}

	[Fact]
	public void ScoopsFillInOrderAndToppingsWaitForAScoop()
	{
		Game.Start();
		Open(GS.ServingScene);
		Game.Click("sprinkles0");
		Assert.Equal("sprinkles0", Game.Manager.sprinklesName);
		Assert.Null(Name("sprinkles"));
		// A topping picked before any scoop does not bring up the Next button.
		Assert.Null(GameScene.Find("NextButtonClick"));
		string[] w = { "scoop1", "scoop2", "scoop3" };
		// Expected topping height when the top scoop is scoop 1, 2 and 3 in turn.
		float[] y = { 175.3f, 278, 365 };
		for (int i = 0; i < 3; i++)
		{
			Game.Click("Scoop" + i);
			// Slots up to i show their scoop, and higher slots stay empty.
			for (int j = 0; j < 3; j++) Assert.Equal(j <= i ? "Scoop" + j : null, Name(w[j]));
			// A placed topping moves up onto the new top scoop.
			Assert.Equal(y[i], Game.Find("sprinkles").transform.localPosition.y);
			Game.Find("NextButtonClick");
		}
		// Once a scoop is in place, a newly picked topping does show.
		Game.Click("sprinkles1");
		Assert.Equal("sprinkles1", Name("sprinkles"));
	}

	[Fact]
	public void EatingRebuildsTheConeCapturesItAndErasesWhereTouched()
	{
		Play.ToServing();
		// A phone's screen has more pixels than the UI root's 1280x720.
		Screen.width = 1920;
		Screen.height = 1080;
		foreach (string n in new[] { "Cone1", "Scoop0", "Scoop1", "sprinkles0", "NextButtonClick" }) Game.Click(n);
		Assert.Equal("Cone1", Name("cone"));
		Assert.Equal("Scoop0", Name("scoop1"));
		Assert.Equal("Scoop1", Name("scoop2"));
		Assert.Null(Name("scoop3"));
		Assert.Equal("sprinkles0", Name("sprinkles"));
		GameObject c = Game.Find("conePanel"), q = Game.Find("EatingPaint");
		// At 1.1 s the cone panel is still shown, and by 1.4 s it is hidden.
		Engine.Step(1.1f);
		Assert.True(c.activeSelf);
		Engine.Step(0.3f);
		Assert.False(c.activeSelf);
		Game.Find("particles");
		Texture2D t = (Texture2D)q.GetComponent<Renderer>().material.mainTexture;
		// The capture matches the 1920x1080 screen, not the UI root, and starts fully opaque.
		Assert.Equal(new[] { 1920, 1080 }, new[] { t.width, t.height });
		Assert.DoesNotContain(t.GetPixels32(), p => p.a != 255);

		Input.mousePosition = new Vector3(960, 540);
		Input.mouseButton = true;
		Engine.Frame();
		Input.mouseButton = false;
		// A touch at (960, 540) clears the pixel at index 540*1920+960 = 1037760, while corner
		// pixel 0 stays opaque.
		Assert.Equal(0, t.GetPixels32()[540 * 1920 + 960].a);
		Assert.Equal(255, t.GetPixels32()[0].a);

		Game.Click("PLayAgainLockedButton");
		Assert.Equal("Mango Flavour Frame5", Offered());
		Game.Click("OnCancelButtonClicked");
		Game.Click("HomeButtonClicked");
		Assert.Equal(GS.MainMenu, Game.Top);
	}

	[Fact]
	public void PlayAgainOffersTheNextLockedFlavourUntilFiveToSevenAreOpen()
	{
		Game.Start();
		Game.Click("OnClickPlay");
		Open(GS.FinalScene);
		// With no flavour unlocked, the next-character button is absent.
		Assert.Null(GameScene.Find("OnNextCharacterButtonClicked"));
		Game.Click("PLayAgainLockedButton");
		// The watched video unlocks flavour 5; 6 and 7 stay locked.
		Game.Click("OnWatchVideoButtonClicked");
		Open(GS.FinalScene);
		Game.Click("PLayAgainLockedButton");
		Assert.Equal("Blue-berry Flavour Frame6", Offered());
		// Once the product is marked paid, unlock-everything opens every flavour, so the locked
		// play-again button is gone.
		AppStore.MarkPaid("unlock_everything");
		Game.Click("OnUnlockEverythingClicked");
		Open(GS.FinalScene);
		Assert.Null(GameScene.Find("PLayAgainLockedButton"));
		Game.Click("OnNextCharacterButtonClicked");
		Assert.Equal(GS.SelectionScene, Game.Top);
	}
}
