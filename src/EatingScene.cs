/*
 * Builds the finished ice cream from the choices stored in GameManager and turns it into the
 * surface the EatingPaint component works on. Start loads the cone, scoop and topping textures,
 * places the toppings by scoop count, and gives the painter cakeImage first. About 1.2 s later
 * TakeImage starts a coroutine that copies the whole screen into tex. About 0.1 s after that,
 * callEating hands tex to the painter, hides the cone panel and shows particles. The buttons
 * either navigate through GameNavigationController or set up the unlock popup for flavours 5, 6
 * and 7.
 */
using UnityEngine;
using System.Collections;
using unitycoder_EatingPaint;

public class EatingScene : BasePanel {

	public UITexture cone;
	public UITexture scoop1;
	public UITexture scoop2;
	public UITexture scoop3;
	public UITexture sprinkles;
	public UITexture syrups;
	public UITexture wafers;
	/// <summary>
	/// Local positions for each topping, one per scoop count: the 1 variant sits on a single scoop
	/// and the 3 variant on a stack of three. They are set and read only in Start.
	/// </summary>
	Vector3 sprinkles1Position;
	Vector3 sprinkles2Position;
	Vector3 sprinkles3Position;
	Vector3 syrups1Position;
	Vector3 syrups2Position;
	Vector3 syrups3Position;
	Vector3 wafers1Position;
	Vector3 wafers2Position;
	Vector3 wafers3Position;

	public EatingPaint mpaint;
	/// <summary>
	/// Texture shown by the painter after callEating. The previous one is destroyed before it is
	/// replaced, because textures created at runtime stay in memory until destroyed.
	/// </summary>
	Texture2D eatingImage;
	public GameObject conePanel;
	public GameObject particles;
	public GameObject unlockNextButton;
	public GameObject lockNextButton;
	/// <summary>
	/// Preview textures for the unlock popup, paired by index with flavours 5, 6 and 7 in
	/// PLayAgainLockedButton.
	/// </summary>
	public Texture[] frame;
	/// <summary>
	/// Screen snapshot written by captureScreen and taken over by callEating.
	/// </summary>
	Texture2D tex;
	
	// Use this for initialization
	void Start () {
		
		AdManager.Instance.hideBanner();
		AdManager.Instance.ShowInterstitiol();

		// The next button shows as locked while any of flavours 5, 6 or 7 is locked. The unlocked
		// version appears only when all three are unlocked.
		if(GameManager.Instance.flavoursDictionary["5"].isLocked || GameManager.Instance.flavoursDictionary["6"].isLocked || GameManager.Instance.flavoursDictionary["7"].isLocked)
		{
			unlockNextButton.SetActive(false);
			lockNextButton.SetActive(true);
		}
		else
		{
			unlockNextButton.SetActive(true);
			lockNextButton.SetActive(false);
		}
		
		// -11, 175.3
		sprinkles1Position = new Vector3(-11,175.3f,0);
		// -11, 278
		sprinkles2Position = new Vector3(-11,278,0);
		// -11, 365
		sprinkles3Position = new Vector3(-11,365,0);

		syrups1Position = new Vector3(-1,143.1f,0);
		syrups2Position = new Vector3(-1,252,0);
		syrups3Position = new Vector3(-1,327,0);

		// -1, 214
		wafers1Position = new Vector3(-1,214,0);
		// -1, 317.5
		wafers2Position = new Vector3(-1,317.5f,0);
		// -1, 404
		wafers3Position = new Vector3(-1,404,0);


		// Without a chosen cone, Cone5 is used.
		if(GameManager.Instance.coneName != null)
		{
			cone.mainTexture = Resources.Load<Texture>("ServingScene/cone/"+GameManager.Instance.coneName);
			cone.MakePixelPerfect();
		}
		else
		{
			cone.mainTexture = Resources.Load<Texture>("ServingScene/cone/Cone5");
			cone.MakePixelPerfect();
		}

		// Scoops
		scoop1.mainTexture = Resources.Load<Texture>("ServingScene/scoop/"+GameManager.Instance.scoopName);
		scoop1.MakePixelPerfect();
		scoop2.mainTexture = Resources.Load<Texture>("ServingScene/scoop/"+GameManager.Instance.scoop2Name);
		scoop2.MakePixelPerfect();
		scoop3.mainTexture = Resources.Load<Texture>("ServingScene/scoop/"+GameManager.Instance.scoop3Name);
		scoop3.MakePixelPerfect();

		// Sprinkles
		if(GameManager.Instance.scoop1 && !GameManager.Instance.scoop2 && !GameManager.Instance.scoop3)
		{
			// Reached with only scoop1 set; two or three scoops pick the higher positions below.
			// Any other mix of flags, such as scoop2 without scoop1, moves no topping. Syrups and
			// wafers follow the same pattern.
			sprinkles.transform.localPosition = sprinkles1Position;
		}
		else if(GameManager.Instance.scoop1 && GameManager.Instance.scoop2 && !GameManager.Instance.scoop3)
		{
			sprinkles.transform.localPosition = sprinkles2Position;
		}
		else if(GameManager.Instance.scoop1 && GameManager.Instance.scoop2 && GameManager.Instance.scoop3)
		{
			sprinkles.transform.localPosition = sprinkles3Position;
		}
		// Topping textures load only when there is a first scoop; otherwise the textures set in
		// the scene stay.
		if(GameManager.Instance.scoop1)
		{
			sprinkles.mainTexture = Resources.Load<Texture>("ServingScene/Sprinkles/"+GameManager.Instance.sprinklesName);
			sprinkles.MakePixelPerfect();
		}

		// Syrups
		if(GameManager.Instance.scoop1 && !GameManager.Instance.scoop2 && !GameManager.Instance.scoop3)
		{
			syrups.transform.localPosition = syrups1Position;
		}
		else if(GameManager.Instance.scoop1 && GameManager.Instance.scoop2 && !GameManager.Instance.scoop3)
		{
			syrups.transform.localPosition = syrups2Position;
		}
		else if(GameManager.Instance.scoop1 && GameManager.Instance.scoop2 && GameManager.Instance.scoop3)
		{
			syrups.transform.localPosition = syrups3Position;
		}
		if(GameManager.Instance.scoop1)
		{
			syrups.mainTexture = Resources.Load<Texture>("ServingScene/Syrup/"+GameManager.Instance.syrupsName);
			syrups.MakePixelPerfect();
		}


		// Wafers
		if(GameManager.Instance.scoop1 && !GameManager.Instance.scoop2 && !GameManager.Instance.scoop3)
		{
			wafers.transform.localPosition = wafers1Position;
		}
		else if(GameManager.Instance.scoop1 && GameManager.Instance.scoop2 && !GameManager.Instance.scoop3)
		{
			wafers.transform.localPosition = wafers2Position;
		}
		else if(GameManager.Instance.scoop1 && GameManager.Instance.scoop2 && GameManager.Instance.scoop3)
		{
			wafers.transform.localPosition = wafers3Position;
		}

		if(GameManager.Instance.scoop1)
		{
			wafers.mainTexture = Resources.Load<Texture>("ServingScene/Waffers/"+GameManager.Instance.waferName);
			wafers.MakePixelPerfect();
		}

		
		
		// The painter starts on cakeImage, so it has a texture until callEating swaps in the
		// screen snapshot.
		mpaint.GetComponent<Renderer>().material.mainTexture = GameManager.Instance.cakeImage;
		mpaint.gameObject.GetComponent<EatingPaint>().InitializeEverything();
		mpaint.gameObject.GetComponent<EatingPaint>().ReadCurrentCustomBrush();
		 

		float actualWidth = this.GetComponent<UIPanel>().width;
		float actualHeight = this.GetComponent<UIPanel>().height;
		
		// The quad is 720 units tall and matches the panel's aspect: x = 720 / (height / width).
		// For a 720×1280 panel, 1280/720 ≈ 1.778, so x ≈ 405.
		mpaint.transform.localScale = new Vector3((720/(actualHeight/actualWidth)), 720, 1.0f);


		mpaint.enabled = true;
		// The capture must run before callEating reads tex, or the painter would get a null
		// texture. The 0.1 s gap leaves room for the end-of-frame wait in captureScreen.
		Invoke("TakeImage",1.2f);

		Invoke("callEating", 1.3f);

		ShowAd();
		
	}

	void ShowAd()
	{
	}
	
	IEnumerator captureScreen( )
	{
		// ReadPixels needs the frame to be fully rendered, so the capture waits for the end of the
		// frame.
		yield return new WaitForEndOfFrame (); 
		
		// ReadPixels reads screen pixels, not the panel's virtual size.
		float actualWidth = Screen.width;
		float actualHeight = Screen.height;
		
		// Texture size is rounded up to whole pixels to cover the whole screen.
		tex = new Texture2D(Mathf.CeilToInt(actualWidth) ,Mathf.CeilToInt(actualHeight), TextureFormat.ARGB32, false); 
		tex.ReadPixels (new Rect (0,0, Mathf.CeilToInt(actualWidth),Mathf.CeilToInt(actualHeight)), 0, 0); 
		// Apply uploads the read pixels so the texture can be drawn.
		tex.Apply();
	}
	
	void callEating()
	{
		if(eatingImage != null)

		{
			Object.Destroy(eatingImage);
		}

		// From here the painter works on the captured screen instead of cakeImage. The
		// initialisation from Start is repeated for the new texture, and the scale is recomputed
		// with the same formula.
		eatingImage = tex;
		mpaint.GetComponent<Renderer>().material.mainTexture = eatingImage;
		mpaint.gameObject.GetComponent<EatingPaint>().InitializeEverything();
		mpaint.gameObject.GetComponent<EatingPaint>().ReadCurrentCustomBrush();
			
		float actualWidth = this.GetComponent<UIPanel>().width;
		float actualHeight = this.GetComponent<UIPanel>().height;
		
		mpaint.transform.localScale = new Vector3((720/(actualHeight/actualWidth)) , 720, 1.0f);
		mpaint.enabled = true;
		// The live cone is hidden because the painter now carries the captured image of the
		// screen.
		conePanel.SetActive(false);
		particles.SetActive(true);
		
	}

	void TakeImage()
	{
		StartCoroutine(captureScreen());
	}
	
	public void HomeButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();

		// Pops back to the main menu state, unlike the pushes used for popups.
		GameNavigationController.Instance.PopMenuToState(GameNavigationController.GameState.MainMenu);
	}
	
	public void OnNextCharacterButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();

		GameNavigationController.Instance.PopMenuToState(GameNavigationController.GameState.SelectionScene);
	}
	
	public void PLayAgainLockedButton()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		// Offers the first still-locked flavour among 5, 6 and 7, in that order, with its preview
		// from frame. The popup is pushed whichever branch ran.
		if(GameManager.Instance.flavoursDictionary["5"].isLocked)
		{
			Singleton<InAppPurchases>.Instance.itemToUnlock = GameManager.Instance.flavoursDictionary["5"];
			Singleton<InAppPurchases>.Instance.itemToUnlockText = "Mango Flavour";
			Singleton<InAppPurchases>.Instance.itemToUnlockTexture = frame[0];
		}
		else if(GameManager.Instance.flavoursDictionary["6"].isLocked)
		{
			Singleton<InAppPurchases>.Instance.itemToUnlock = GameManager.Instance.flavoursDictionary["6"];
			Singleton<InAppPurchases>.Instance.itemToUnlockText = "Blue-berry Flavour";
			Singleton<InAppPurchases>.Instance.itemToUnlockTexture = frame[1];
		}
		else if(GameManager.Instance.flavoursDictionary["7"].isLocked)
		{
			Singleton<InAppPurchases>.Instance.itemToUnlock = GameManager.Instance.flavoursDictionary["7"];
			Singleton<InAppPurchases>.Instance.itemToUnlockText = "Fig Flavour";
			Singleton<InAppPurchases>.Instance.itemToUnlockTexture = frame[2];
		}

		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopup);
	}
	
	public void MoreGamesClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		
		// Opens the link stored in GameManager.moreGame.
		Application.OpenURL(GameManager.Instance.moreGame);
	}
	
	public void SharingClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
	}
	
	public void RateUsClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.RateUs);
	}
}
