/*
 * Lets the player pick a flavour. An unlocked flavour starts a short animation that ends on the
 * collecting items panel; a locked one fills the InAppPurchases fields and opens the video popup.
 * The chosen flavour goes into GameManager.fruitNumber, parsed from the tapped object's name,
 * which is also its key in flavoursDictionary. The animation runs through an Invoke chain that
 * shares the fruit field: SendFruitBack after 0.5 s, ActiveParticle 0.2 s later, SwitchPanel 2 s
 * after that.
 */
using UnityEngine;

public class SelectionScreenPanel : BasePanel {

	BaseItem itemsToUnlock;
	GameObject fruit;
	public GameObject[] shadows;
	public BoxCollider[] selectingItems;
	public GameObject[] flavoursInGrid;

	// Use this for initialization
	void Start () {
		AdManager.Instance.ShowInterstitiol();
		AdManager.Instance.hideBanner();
		// fruitNumber resets to 0 on entry, and each item's effect sound is stopped.
		GameManager.Instance.fruitNumber = 0;
		for(int i = 0; i < selectingItems.Length; i++)
		{
			selectingItems[i].transform.GetChild(1).gameObject.GetComponent<AudioSource>().Stop();
		}

		ShowAd();
		InitializeFalvoursArray();
	}
	
	void ShowAd()
	{
	}
	
	public void InitializeFalvoursArray()
	{
		// index advances for every key, locked or not, so grid slot N matches the Nth key in the
		// dictionary's enumeration. For an unlocked flavour, the slot's first child is hidden and
		// the slot is activated.
		int index = 0;
		foreach(string key in GameManager.Instance.flavoursDictionary.Keys)
		{
			if(!GameManager.Instance.flavoursDictionary[key].isLocked)
			{
				flavoursInGrid[index].transform.GetChild(0).gameObject.SetActive(false);
				
				// These flags are set as soon as any unlocked key is met and are never cleared
				// here.
				if(!GameManager.Instance.flavoursDictionary["8"].isLocked)
				{
					GameManager.Instance.eigthFlavourOpen = true;
				}
				
				if(!GameManager.Instance.flavoursDictionary["9"].isLocked)
				{
					GameManager.Instance.nineFlavourOpen = true;
				}
				
				if(!GameManager.Instance.flavoursDictionary["10"].isLocked)
				{
					GameManager.Instance.tenFlavourOpen = true;
				}
				
				if(!GameManager.Instance.flavoursDictionary["11"].isLocked)
				{
					GameManager.Instance.elevenFlavourOpen = true;
				}
				
				flavoursInGrid[index].gameObject.SetActive(true);
			}
			
			index++;
		}
	}

	public void OnCharacterSelection(GameObject character)
	{
		itemsToUnlock = GameManager.Instance.flavoursDictionary[character.name];
		
		if(GameManager.Instance.flavoursDictionary[character.name].isLocked == false)
		{
			// The name must parse as an integer; for "3", fruitNumber becomes 3 and shadows[3] is
			// hidden.
			GameManager.Instance.fruitNumber = int.Parse(character.name);
			
			fruit = character;
			
			fruit.GetComponent<TweenRotation>().enabled = false;
			fruit.GetComponent<FruitRotation>().enabled = true;
			
			fruit.GetComponent<TweenPosition>().PlayForward();
			
			// The chosen fruit's shadow hides while it moves and reappears in ActiveParticle.
			shadows[GameManager.Instance.fruitNumber].SetActive(false);

			// Disabling every collider blocks a second pick while the sequence runs, since a later
			// pick would overwrite fruit.
			for(int i = 0; i < selectingItems.Length; i++)
			{
				selectingItems[i].enabled = false;
			}
			
			Invoke("SendFruitBack",0.5f);
		}
		else
		{
			Singleton<InAppPurchases>.Instance.itemToUnlock  = itemsToUnlock;
			Singleton<InAppPurchases>.Instance.itemToUnlockText = GameManager.Instance.flavoursDictionary[character.name].itemName;
			Debug.Log(character.GetComponent<UITexture>().mainTexture.name);
			Singleton<InAppPurchases>.Instance.itemToUnlockTexture = character.GetComponent<UITexture>().mainTexture;

			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopup);
		}
	}

	void SendFruitBack()
	{
		fruit.GetComponent<FruitRotation>().enabled = false;
		// Rotation is reset before the tween runs backwards.
		fruit.transform.localEulerAngles = new Vector3(0,0,0);
		fruit.GetComponent<TweenPosition>().PlayReverse();
		Invoke("ActiveParticle",0.2f);
	}
	
	void ActiveParticle()
	{
		fruit.transform.GetChild(1).gameObject.GetComponent<AudioSource>().Play();

		shadows[GameManager.Instance.fruitNumber].SetActive(true);
		fruit.transform.GetChild(1).gameObject.GetComponent<ParticleEmitter>().emit = true;
		Invoke("SwitchPanel",2);
	}
	
	public void SwitchPanel()
	{
		fruit.transform.GetChild(1).gameObject.GetComponent<AudioSource>().Stop();

		// The effect sound started in ActiveParticle is stopped before the panel changes.
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.collectingItems);
		
	}
	
	void UpdateUIChanges()
	{
		InitializeFalvoursArray();
	}


}
