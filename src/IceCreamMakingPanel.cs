/*
 * Runs the machine step of making ice cream. Start tints the mixture, particles and jug with the
 * chosen flavour's colour. EnableNextItem then opens one step at a time: bowl, cap, button, next.
 * Pressing the jug button plays the mixing sound for five seconds, after which StopAnimation shows
 * the next button to the serving scene.
 */
using UnityEngine;

public class IceCreamMakingPanel : BasePanel {

	public UITexture finalMixture;
	public Color[] flavourColors;

	public GameObject[] shelfItems;
	public GameObject[] gestures;
	public GameObject nextButton;
	public GameObject button;
	public GameObject particle;

	public UI2DSprite milkInJug, milkInJug2;

	// Use this for initialization
	void Start () {
		AdManager.Instance.hideBanner();
		AdManager.Instance.ShowInterstitiol();

		// fruitNumber indexes flavourColors, so it must lie within the array.
		finalMixture.color = flavourColors[GameManager.Instance.fruitNumber];
		particle.GetComponent<ParticleSystem>().startColor = flavourColors[GameManager.Instance.fruitNumber];

		milkInJug.color = flavourColors[GameManager.Instance.fruitNumber];
		milkInJug2.color = flavourColors[GameManager.Instance.fruitNumber];

		EnableNextItem("bowl");
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}

	public void EnableNextItem(string itemName)
	{
		// Locks every shelf item and hides every gesture hint before enabling just one step, so
		// gestures needs at least as many entries as shelfItems. The loop never touches button or
		// nextButton, so once enabled they stay enabled. An unknown name leaves everything locked.
		for(int i = 0; i < shelfItems.Length;i++)
		{
			shelfItems[i].GetComponent<BoxCollider>().enabled = false;
			shelfItems[i].GetComponent<UIDragObject>().enabled = false;
			gestures[i].SetActive(false);
		}

		if(itemName == "bowl")
		{
			shelfItems[0].GetComponent<BoxCollider>().enabled = true;
			shelfItems[0].GetComponent<UIDragObject>().enabled = true;
			gestures[0].SetActive(true);
		}
		else if(itemName == "cap")
		{
			shelfItems[1].GetComponent<BoxCollider>().enabled = true;
			shelfItems[1].GetComponent<UIDragObject>().enabled = true;
			gestures[1].SetActive(true);
		}
		else if(itemName == "button")
		{
			button.GetComponent<BoxCollider>().enabled = true;
			gestures[2].SetActive(true);
		}
		else if(itemName == "next")
		{
			nextButton.SetActive(true);
		}

	}

	public void JugButton()
	{
		gestures[2].SetActive(false);
		milkInJug.gameObject.SetActive(true);
		Singleton<SoundManager>.Instance.PlayJugMixingSound();
		// After five seconds StopAnimation ends the sound, hides the jug and reveals the next
		// button.
		Invoke("StopAnimation",5);
	}

	void StopAnimation()
	{
		EnableNextItem("next");
		Singleton<SoundManager>.Instance.StopInGameLoop();
		milkInJug.gameObject.SetActive(false);
	}
	

	
	public void OnNextButton()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.ServingScene);
	}
}
