// Stand-in for the game's Unity scene and panel prefabs: the camera, the managers and the UI root with one inactive prefab a state, built in code.
using System.Collections.Generic;
using UnityEngine;
using unitycoder_EatingPaint;
using GS = GameNavigationController.GameState;

public static class GameScene
{
	static Transform ui;
	static List<BasePanel> panels;
	static Texture2D[] fruits;

	public static void Load()
	{
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		Camera c = cam.AddComponent<Camera>();
		c.orthographic = true;
		c.orthographicSize = 1;
		new GameObject("GameManager").AddComponent<GameManager>().cakeImage = Tex("cakeImage", 1280, 720);
		SoundManager s = new GameObject("SoundManager").AddComponent<SoundManager>();
		s.buttonSound = new AudioClip("button");
		s.button1Sound = new AudioClip("button1");
		s.eggCrackingSound = new AudioClip("eggCracking");
		s.eggBreakingSound = new AudioClip("eggBreaking");
		s.pouringSound = new AudioClip("pouring");
		s.blenderSound = new AudioClip("blender");
		s.jugMixingSound = new AudioClip("jugMixing");
		new GameObject("AdManager").AddComponent<AdManager>();
		new GameObject("InAppPurchases").AddComponent<InAppPurchases>();
		GameObject e = new GameObject("EmitShineParticles");
		e.AddComponent<ParticleEmitter>();
		e.AddComponent<AudioSource>();
		e.AddComponent<EmitShineParticles>();

		// NGUI's root: one world unit is 360 pixels, so the 720-pixel screen is 2 units high.
		GameObject root = new GameObject("UI Root");
		root.transform.localScale = Vector3.one * (2f / 720f);
		ui = root.transform;
		GameNavigationController nav = root.AddComponent<GameNavigationController>();
		panels = new List<BasePanel>();
		fruits = new Texture2D[12];
		for (int i = 0; i < 12; i++) fruits[i] = Tex("Fruit" + i, 120, 180);
		float[] rgb = { 1, .6f, .7f, 1, 1, .95f, 1, .3f, .4f, 1, .9f, .4f, .9f, .5f, .5f, 1, .7f, .2f, .4f, .4f, .9f, .6f, .3f, .5f, .6f, .4f, .2f, .5f, .2f, .2f, .4f, .7f, .5f, .7f, .3f, .4f };
		Color[] colors = new Color[12];
		for (int i = 0; i < 12; i++) colors[i] = new Color(rgb[3 * i], rgb[3 * i + 1], rgb[3 * i + 2]);

		MainMenu();
		Selection();
		Collecting();
		Mixing(colors);
		Making(colors);
		Serving();
		Eating();
		Popups();
		nav.panels = panels.ToArray();
	}

	// The active object with that name: in the top panel first, then anywhere.
	public static GameObject Find(string name)
	{
		for (int i = ui.childCount - 1; i >= 0; i--)
		{
			GameObject top = ui.GetChild(i).gameObject;
			if (!top || !top.activeSelf) continue;
			GameObject found = Search(top.transform, name);
			if (found != null) return found;
			break;
		}
		foreach (GameObject g in Object.FindObjectsOfType<GameObject>())
			if (g.name == name) return g;
		return null;
	}

	static GameObject Search(Transform t, string name)
	{
		if (t.name == name && t.gameObject.activeInHierarchy) return t.gameObject;
		foreach (Transform child in t)
		{
			GameObject found = Search(child, name);
			if (found != null) return found;
		}
		return null;
	}

	static T Panel<T>(GS state, bool popup = false) where T : BasePanel
	{
		GameObject go = new GameObject(state.ToString());
		go.SetActive(false);
		go.transform.SetParent(ui, false);
		T p = go.AddComponent<T>();
		p.state = state;
		p.isPopup = popup;
		panels.Add(p);
		return p;
	}

	// Parented before any component is added, so nothing under an inactive prefab wakes.
	static GameObject Obj(string name, GameObject parent, float x, float y, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent.transform, false);
		go.transform.localPosition = new Vector3(x, y);
		if (!active) go.SetActive(false);
		return go;
	}

	static BoxCollider Box(GameObject go, float w, float h)
	{
		BoxCollider b = go.AddComponent<BoxCollider>();
		b.size = new Vector3(w, h);
		return b;
	}

	static void Msg(GameObject go, GameObject target, string handler)
	{
		UIButtonMessage m = go.AddComponent<UIButtonMessage>();
		m.target = target;
		m.functionName = handler;
	}

	// A button named after its handler on the panel.
	static GameObject Btn(GameObject panel, string handler, float x, float y, bool active = true, GameObject parent = null, string name = null)
	{
		GameObject go = Obj(name ?? handler, parent ?? panel, x, y, active);
		Box(go, 160, 80);
		Msg(go, panel, handler);
		return go;
	}

	static Texture2D Tex(string name, int w, int h)
	{
		Texture2D t = new Texture2D(w, h);
		t.name = name;
		return t;
	}

	static UITexture UITex(GameObject go, Texture t)
	{
		UITexture u = go.AddComponent<UITexture>();
		u.mainTexture = t;
		u.MakePixelPerfect();
		return u;
	}

	static T Tween<T>(GameObject go, float duration, bool on = false) where T : UITweener
	{
		T t = go.AddComponent<T>();
		t.duration = duration;
		t.enabled = on;
		return t;
	}

	static TweenPosition TPos(GameObject go, float x0, float y0, float x1, float y1, float duration)
	{
		TweenPosition t = Tween<TweenPosition>(go, duration);
		t.from = new Vector3(x0, y0);
		t.to = new Vector3(x1, y1);
		return t;
	}

	static TweenRotation TRot(GameObject go, float z0, float z1, float duration, bool on = false)
	{
		TweenRotation t = Tween<TweenRotation>(go, duration, on);
		t.from = new Vector3(0, 0, z0);
		t.to = new Vector3(0, 0, z1);
		return t;
	}

	// Starts at its from scale.
	static TweenScale TScale(GameObject go, Vector3 from, Vector3 to, float duration, bool on = false)
	{
		TweenScale t = Tween<TweenScale>(go, duration, on);
		t.from = go.transform.localScale = from;
		t.to = to;
		return t;
	}

	static void MainMenu()
	{
		MainMenuPanel p = Panel<MainMenuPanel>(GS.MainMenu);
		GameObject g = p.gameObject;
		GameObject sound = Btn(g, "SoundOnBtnCallBack", -560, 280);
		p.musicOn = Obj("musicOn", sound, 0, 0);
		p.musicOff = Obj("musicOff", sound, 0, 0, false);
		p.playbutton = Btn(g, "OnClickPlay", 0, -120);
		p.playbutton.AddComponent<UIPlayAnimation>();
		Btn(g, "OnClickPrivacyPolicy", -560, -300);
		Btn(g, "OnClickFeedBack", 360, -300);
		Btn(g, "OnClickMoreGames", 560, -300);
		Btn(g, "OnClickStore", 360, 280);
		Btn(g, "OnClickDailyBonus", 560, 280);
	}

	static void Selection()
	{
		SelectionScreenPanel p = Panel<SelectionScreenPanel>(GS.SelectionScene);
		GameObject g = p.gameObject;
		p.selectingItems = new BoxCollider[12];
		p.flavoursInGrid = new GameObject[12];
		p.shadows = new GameObject[12];
		for (int i = 0; i < 12; i++)
		{
			float x = -500 + i % 6 * 200, y = i < 6 ? 130 : -140;
			p.shadows[i] = Obj("shadow" + i, g, x, y - 100);
			GameObject f = p.flavoursInGrid[i] = Obj(i.ToString(), g, x, y);
			Obj("lock", f, 0, 0);
			GameObject sparkle = Obj("sparkle", f, 0, 0);
			sparkle.AddComponent<AudioSource>();
			sparkle.AddComponent<ParticleEmitter>();
			UITex(f, fruits[i]);
			TRot(f, -5, 5, 1, true);
			f.AddComponent<FruitRotation>().enabled = false;
			TPos(f, x, y, x, y + 40, 0.2f);
			p.selectingItems[i] = Box(f, 120, 180);
			Msg(f, g, "OnCharacterSelection");
		}
		// Its handler is on the icon itself.
		GameObject icon = Obj("OnSurprizeBoxClicked", g, 540, 280);
		Box(icon, 120, 120);
		Msg(icon, icon, "OnSurprizeBoxClicked");
		TScale(icon, new Vector3(0, 0, 1), Vector3.one, 0.5f, true);
		SurprizeBox box = icon.AddComponent<SurprizeBox>();
		box.categoriesText = new string[4];
		box.categoriesTextures = new Texture[4];
		for (int i = 0; i < 4; i++)
		{
			box.categoriesText[i] = DataProvider.GetFlavoursDictionary()[(i + 8).ToString()].itemName;
			box.categoriesTextures[i] = Tex("Surprize" + (i + 8), 120, 120);
		}
	}

	static void Collecting()
	{
		CollectingItems p = Panel<CollectingItems>(GS.collectingItems);
		GameObject g = p.gameObject;
		// Items 3 and 5 wait behind the cabinets 2 and 4; all stand well above the table.
		float[] xy = { -560, 220, -400, 220, -480, 10, -480, 10, 480, 10, 480, 10, 400, 220, 560, 220, 0, 220 };
		p.shelfItems = new GameObject[9];
		p.gestures = new GameObject[9];
		for (int i = 0; i < 9; i++)
		{
			float x = xy[2 * i], y = xy[2 * i + 1];
			p.gestures[i] = Obj("gesture" + i, g, x + 50, y - 60, false);
			if (i == 2 || i == 4)
			{
				string handler = i == 2 ? "OnClickLeftCabnet" : "OnClickRightCabnet";
				p.shelfItems[i] = Btn(g, handler, x, y);
				continue;
			}
			GameObject item = p.shelfItems[i] = Obj("Item" + i, g, x, y);
			UITex(item, Tex("Item" + i, 120, 120));
			Box(item, 120, 120);
			item.AddComponent<UIDragObject>();
			item.AddComponent<ShelfItem>();
		}
		p.openLeftCabnet = Obj("openLeftCabnet", g, -480, 10, false);
		p.openRightCabnet = Obj("openRightCabnet", g, 480, 10, false);
		p.nextButton = Btn(g, "OnNextButton", 560, -300, false);
		p.fruit = UITex(Obj("fruit", g, -200, 220), null);
		GameObject table = Obj("table", g, 0, -260);
		table.tag = "table";
		Box(table, 900, 120);
	}

	// A tool that drags, glides home and tilts; off until its script turns it on.
	static GameObject Tool(string name, GameObject parent, float x, float y, float w, float h, float tilt, bool on)
	{
		GameObject go = Obj(name, parent, x, y, on);
		Box(go, w, h).enabled = on;
		go.AddComponent<UIDragObject>().enabled = on;
		go.AddComponent<ToolController>().enabled = on;
		TRot(go, 0, tilt, 0.7f);
		return go;
	}

	// A bowl layer that grows up from the bottom.
	static UITexture Layer(string name, GameObject bowl)
	{
		GameObject go = Obj(name, bowl, 0, -40);
		TScale(go, new Vector3(1, 0, 1), Vector3.one, 1);
		TPos(go, 0, -40, 0, -10, 1);
		return UITex(go, null);
	}

	static void Mixing(Color[] colors)
	{
		MixingPanel p = Panel<MixingPanel>(GS.MixingScene);
		GameObject g = p.gameObject;
		p.flavourColors = colors;
		// Each tool starts at (-420, 150), away from the bowl.
		GameObject bowl = Obj("bowl", g, 0, -180);
		bowl.tag = "bowl";
		Box(bowl, 320, 160);
		UITexture milk = Layer("milk", bowl), powder = Layer("powder", bowl);
		p.flavour = UITex(Obj("flavour", bowl, 0, 10), null);
		p.finalMixture = UITex(Obj("finalMixture", bowl, 0, 0), null);
		GameObject broken = Obj("brokenEgg", bowl, 0, 90, false);
		GameObject eggInBowl = Obj("EggInBowl", broken, 0, -80);

		GameObject tool = Tool("Milk", g, -420, 150, 160, 200, 40, false);
		AddMilk m = tool.AddComponent<AddMilk>();
		m.gesture = Obj("milkGesture", g, -360, 60, false);
		m.particle = UITex(Obj("milkStream", tool, 90, -100), null);
		m.particle.fillAmount = 0;
		m.milkInBowl = milk.GetComponent<TweenScale>();
		GameObject milkTool = tool;

		tool = Tool("Cream", g, -420, 150, 160, 200, 40, false);
		AddCream cr = tool.AddComponent<AddCream>();
		cr.gesture = Obj("creamGesture", g, -360, 60, false);
		// The tool lands on the placement; from there the drop falls into the bowl.
		cr.placementObject = Obj("creamPlacement", g, 220, -20);
		cr.bowl = bowl;
		GameObject drop = cr.creamDrop = Obj("creamDrop", tool, -70, -80);
		TScale(drop, new Vector3(0.3f, 0.3f, 1), Vector3.one, 1);
		TPos(drop, -70, -80, -220, -160, 1);
		TRot(drop, 0, 90, 1);
		UITexture cream = UITex(drop, null);
		GameObject creamTool = tool;

		tool = Tool("IceCreamPowder", g, -420, 150, 160, 200, 40, false);
		AddIceCreamPowder ip = tool.AddComponent<AddIceCreamPowder>();
		ip.gesture = Obj("powderGesture", g, -360, 60, false);
		ip.particle = Obj("powderStream", tool, 90, -110, false);
		ip.cap = TPos(Obj("cap", tool, 0, 90), 0, 90, 0, 170, 0.5f);
		ip.flourInBowl = powder.GetComponent<TweenScale>();
		ip.flourTweenPosition = powder.GetComponent<TweenPosition>();
		GameObject powderTool = tool;

		tool = Tool("Sugar", g, -420, 150, 160, 200, 40, false);
		AddSugar su = tool.AddComponent<AddSugar>();
		su.gesture = Obj("sugarGesture", g, -360, 60, false);
		su.particle = Obj("sugarStream", tool, 90, -110, false);
		GameObject sugarTool = tool;

		// The egg lands 360 px left of the bowl, at (60, -348) in its container; knock and crack go on from there.
		GameObject eggs = Obj("EggsContainer", g, -420, 150, false);
		GameObject egg = Tool("Egg", eggs, 0, 0, 100, 130, -30, false);
		egg.AddComponent<TweenPosition>().enabled = false;
		TPos(egg, 60, -348, 60, -328, 0.1f);
		TweenPosition crack = TPos(egg, 60, -348, 90, -330, 0.3f);
		crack.eventReceiver = egg;
		crack.callWhenFinished = "ActiveChildEgg";
		ApplyEgg1 ae = egg.AddComponent<ApplyEgg1>();
		ae.gesture = Obj("eggGesture", g, -360, 60, false);
		ae.brokenEgg = broken;
		ae.EggInBowl = eggInBowl;
		ae.bowl = bowl;

		GameObject mixer = Obj("Mixer", g, 0, -40, false);
		Box(mixer, 200, 260);
		mixer.AddComponent<Animator>().enabled = false;
		TScale(mixer, new Vector3(0, 0, 1), Vector3.one, 0.5f);
		ApplyMixer am = mixer.AddComponent<ApplyMixer>();
		am.gesture = Obj("mixerGesture", mixer, 60, -60);
		am.milk = milk;
		am.powder = powder;
		am.egg = UITex(eggInBowl, null);
		am.flavour = p.flavour;
		am.cream = cream;
		am.finalMixture = p.finalMixture;

		p.shelfItems = new GameObject[] { milkTool, creamTool, powderTool, sugarTool, eggs, mixer };
		p.nextButton = Btn(g, "nextButtonClick", 560, -300, false);
	}

	static void Making(Color[] colors)
	{
		IceCreamMakingPanel p = Panel<IceCreamMakingPanel>(GS.IceCreamMakingScene);
		GameObject g = p.gameObject;
		p.flavourColors = colors;
		// The bowl at the cap's place, or the cap at the machine, overlaps nothing of theirs.
		GameObject machine = Obj("machine", g, 250, -100);
		machine.tag = "machine";
		Box(machine, 300, 300);
		p.milkInJug2 = Obj("milkInJug2", machine, 0, 40).AddComponent<UI2DSprite>();
		p.milkInJug2.fillAmount = 0;
		p.milkInJug = Obj("milkInJug", machine, 0, 40, false).AddComponent<UI2DSprite>();
		GameObject capPlace = Obj("capPlacement", g, 250, 200);
		capPlace.tag = "capPlacement";
		Box(capPlace, 160, 60);
		p.button = Btn(g, "JugButton", 250, -300);
		p.button.GetComponent<BoxCollider>().enabled = false;
		p.gestures = new GameObject[3];
		for (int i = 0; i < 3; i++) p.gestures[i] = Obj("gesture" + i, g, -300 + 300 * i, 0, false);

		GameObject bowl = Tool("Bowl", g, -420, -150, 240, 140, 60, true);
		AddBowlMixer b = bowl.AddComponent<AddBowlMixer>();
		b.gesture = p.gestures[0];
		b.particle = Obj("pour", bowl, 130, -60, false);
		GameObject mixture = Obj("finalMixture", bowl, 0, 0);
		b.mixerInBowl = TScale(mixture, Vector3.one, new Vector3(1, 0, 1), 1.5f);
		p.finalMixture = UITex(mixture, null);
		b.milkInJug = p.milkInJug2;
		b.bowlPlacement = Obj("bowlPlacement", g, 60, 200);

		GameObject cap = Tool("Cap", g, -420, 160, 160, 80, 0, true);
		CoverTheJug c = cap.AddComponent<CoverTheJug>();
		c.gesture = p.gestures[1];
		c.capPlacement = capPlace;

		p.shelfItems = new GameObject[] { bowl, cap };
		p.particle = Obj("ParticleSystem", g, 250, 0);
		p.particle.AddComponent<ParticleSystem>();
		p.nextButton = Btn(g, "OnNextButton", 560, -300, false);
	}

	// Cone, scoop1..3, sprinkles, syrups, wafers: toppings are placed by the scripts.
	static UITexture[] Served(GameObject parent)
	{
		string[] names = { "cone", "scoop1", "scoop2", "scoop3", "sprinkles", "syrups", "wafers" };
		float[] ys = { 0, 100, 200, 290, 0, 0, 0 };
		UITexture[] w = new UITexture[7];
		for (int i = 0; i < 7; i++) w[i] = UITex(Obj(names[i], parent, 0, ys[i]), null);
		return w;
	}

	// Six items named like their keys; child 0 is the lock overlay.
	static GameObject[] Grid(GameObject panel, GameObject parent, int page, string prefix, string handler)
	{
		GameObject grid = Obj(prefix + "Grid", parent, page * 1280, 0);
		GameObject[] items = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			GameObject it = items[i] = Obj(prefix + i, grid, -150 + i % 3 * 150, i < 3 ? 100 : -60);
			Obj("lock", it, 0, 0);
			UITex(it, Tex(prefix + i, 100, 100));
			Box(it, 100, 100);
			Msg(it, panel, handler);
		}
		return items;
	}

	static void Serving()
	{
		ServingScene p = Panel<ServingScene>(GS.ServingScene);
		GameObject g = p.gameObject;
		UITexture[] w = Served(Obj("coneHolder", g, -380, -200));
		p.cone = w[0];
		p.scoop1 = w[1];
		p.scoop2 = w[2];
		p.scoop3 = w[3];
		p.sprinkles = w[4];
		p.syrups = w[5];
		p.wafers = w[6];
		// Each category spans three pages of the main grid.
		p.mainGrid = Obj("mainGrid", g, 300, 0);
		MyScrollView1 sv = p.mainGrid.AddComponent<MyScrollView1>();
		sv.pageWidth = 1280;
		sv.pageCount = 15;
		p.mainGrid.AddComponent<UIWrapContent>().enabled = false;
		GameObject sub = p.subScrollViews = Obj("subScrollViews", p.mainGrid, 0, 0);
		p.conesInGrid = Grid(g, sub, 0, "Cone", "coneItemClicked");
		p.scoopInGrid = Grid(g, sub, 3, "Scoop", "ScoopItemClicked");
		p.sprinklesInGrid = Grid(g, sub, 6, "sprinkles", "SprinklesItemClicked");
		p.syrupsInGrid = Grid(g, sub, 9, "Syrups", "SyrupsItemClicked");
		p.wafersInGrid = Grid(g, sub, 12, "waffers", "WafersItemClicked");
		p.nextButton = Btn(g, "NextButtonClick", 560, -300, false);
	}

	static void Eating()
	{
		EatingScene p = Panel<EatingScene>(GS.FinalScene);
		GameObject g = p.gameObject;
		g.AddComponent<UIPanel>();
		p.conePanel = Obj("conePanel", g, -380, -200);
		UITexture[] w = Served(p.conePanel);
		p.cone = w[0];
		p.scoop1 = w[1];
		p.scoop2 = w[2];
		p.scoop3 = w[3];
		p.sprinkles = w[4];
		p.syrups = w[5];
		p.wafers = w[6];
		// The full-screen quad the player eats; the scene scales it to the screen.
		GameObject quad = Obj("EatingPaint", g, 0, 0);
		quad.AddComponent<Renderer>();
		p.mpaint = quad.AddComponent<EatingPaint>();
		p.mpaint.enabled = false;
		p.particles = Obj("particles", g, 0, 0, false);
		p.unlockNextButton = Btn(g, "OnNextCharacterButtonClicked", 560, -300);
		p.lockNextButton = Btn(g, "PLayAgainLockedButton", 560, -300);
		p.frame = new Texture[] { Tex("Frame5", 120, 180), Tex("Frame6", 120, 180), Tex("Frame7", 120, 180) };
		Btn(g, "HomeButtonClicked", -560, 280);
		Btn(g, "MoreGamesClicked", -560, -300);
		Btn(g, "SharingClicked", -360, -300);
		Btn(g, "RateUsClicked", -160, -300);
	}

	static void Popups()
	{
		WatchVideoPopup wv = Panel<WatchVideoPopup>(GS.WatchVideoPopup, true);
		GameObject g = wv.gameObject;
		wv.itemToUnlockTexture = UITex(Obj("itemToUnlockTexture", g, 0, 60), null);
		wv.itemToUnloclText = Obj("itemToUnloclText", g, 0, -40).AddComponent<UILabel>();
		Btn(g, "OnWatchVideoButtonClicked", -220, -160);
		Btn(g, "OnStoreButtonClicked", 0, -160);
		Btn(g, "OnUnlockEverythingClicked", 220, -160);
		Btn(g, "OnCancelButtonClicked", 300, 200);

		g = Panel<TryLaterVideoPopup>(GS.TryLaterVideoPopup, true).gameObject;
		Btn(g, "OnUnlockEverythingClicked", -120, -160);
		Btn(g, "OnOKButtonClicked", 120, -160);

		g = Panel<StoreCongratzPopup>(GS.StoreCongratzPopup, true).gameObject;
		g.AddComponent<UIWidget>();
		Tween<TweenAlpha>(g, 1).to = 0;

		RateScript r = Panel<RateScript>(GS.RateUs, true);
		g = r.gameObject;
		r.emptyStar = Tex("emptyStar", 60, 60);
		r.fullStar = Tex("fullStar", 60, 60);
		r.starsRoot = Obj("starsRoot", g, 0, 40);
		for (int i = 1; i <= 5; i++) UITex(Btn(g, "btnStarClicked", -240 + i * 80, 0, true, r.starsRoot, i.ToString()), r.emptyStar);
		Btn(g, "btnNotNow", -120, -160);
		Btn(g, "btnRate", 120, -160);

		StorePanel s = Panel<StorePanel>(GS.Store, true);
		g = s.gameObject;
		s.itemsTextures = new Texture[] { fruits[5], fruits[6], fruits[7] };
		s.watchButtonGreyed = Tex("watchVideoGreyed", 160, 80);
		s.buyButtonGreyed = Tex("buyGreyed", 160, 80);
		string[] handlers = { "OnCategoryOneClicked", "OnCategoryTwoClicked", "OnCategoryThreeClicked" };
		Texture watch = Tex("watchVideo", 160, 80);
		s.watchVideoButtons = new UITexture[3];
		for (int i = 0; i < 3; i++)
		{
			GameObject b = Btn(g, handlers[i], -300 + 300 * i, -60);
			b.AddComponent<UIButton>();
			s.watchVideoButtons[i] = UITex(b, watch);
		}
		GameObject buy = Btn(g, "OnUnlockEverythingClicked", 0, -200);
		s.buyButton = buy.AddComponent<UIButton>();
		UITex(buy, Tex("buy", 160, 80));
		Btn(g, "OnCloseButtonClicked", 560, 300);
		Btn(g, "OnRestoreButtonClicked", 400, -300);

		Btn(Panel<PrivacyPolicyPanel>(GS.PrivacyPolicy, true).gameObject, "OnOkButtonClicked", 0, -200);

		DailyBonusPanel d = Panel<DailyBonusPanel>(GS.DailyBonus, true);
		d.bonusText = Obj("bonusText", d.gameObject, 0, 40).AddComponent<UILabel>();
		Btn(d.gameObject, "OnOkButtonClicked", 0, -200);
	}
}
