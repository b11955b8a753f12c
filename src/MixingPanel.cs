/*
 * Guides the mixing step by showing one shelf item at a time, named by the string passed to
 * EnableNextItem, starting with Milk. The flavour picture and the mixture tint both come from
 * GameManager.fruitNumber, and the mixture starts fully transparent.
 */
using UnityEngine;

public class MixingPanel : BasePanel {

	public GameObject[] shelfItems;
	public GameObject nextButton;
	public GameObject whisk;
	public UITexture flavour;
	public Color[] flavourColors;

	public UITexture finalMixture;

	// Use this for initialization
	void Start () {
		AdManager.Instance.hideBanner();

		EnableNextItem("Milk");
		// The image is loaded from a resource named by the fruit number; for fruit 3 the path is
		// MixingFlavours/3.
		flavour.mainTexture = Resources.Load<Texture>("MixingFlavours/"+GameManager.Instance.fruitNumber);
		flavour.MakePixelPerfect();
		finalMixture.color = flavourColors[GameManager.Instance.fruitNumber];
		finalMixture.alpha = 0;
	}
	
	public void EnableNextItem(string itemName)
	{
		// Hides every shelf item first, so at most one is visible. "Next" leaves them all hidden
		// and shows only the next button. shelfItems needs at least six entries.
		for(int i = 0; i < shelfItems.Length;i++)
		{
			shelfItems[i].SetActive(false);
		}

		if(itemName == "Milk")
		{
			shelfItems[0].SetActive(true);
		}
		else if(itemName == "Cream")
		{
			shelfItems[1].SetActive(true);
		}
		else if(itemName == "IceCreamPowder")
		{
			shelfItems[2].SetActive(true);
		}
		else if(itemName == "Sugar")
		{
			shelfItems[3].SetActive(true);
		}
		else if(itemName == "EggsContainer")
		{
			shelfItems[4].SetActive(true);
			shelfItems[4].transform.GetChild(0).gameObject.SetActive(true);
		}
		else if(itemName == "Mixer")
		{
			shelfItems[5].SetActive(true);
			shelfItems[5].gameObject.GetComponent<TweenScale>().PlayForward();
		}
		else if(itemName == "Next")
		{
			nextButton.SetActive(true);
		}

	}
	
	
	public void nextButtonClick()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.IceCreamMakingScene);
	}
}
