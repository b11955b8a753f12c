/*
 * Enforces a fixed collection order: GameManager.collectionItemNumber picks which single shelf
 * item is interactive, and the cabinet handlers advance it and re-run the gate. Start hides the
 * banner, resets the counter to 0, loads the fruit texture by fruitNumber and unlocks item 0. When
 * the counter reaches 9, only the Next button appears, and it pushes the mixing scene.
 */
using UnityEngine;

public class CollectingItems : BasePanel {

	public GameObject[] shelfItems;
	public GameObject[] gestures;
	public GameObject nextButton;
	public GameObject openLeftCabnet;
	public GameObject openRightCabnet;
	public UITexture fruit;
	void Start()
	{
		AdManager.Instance.hideBanner ();
		Singleton<GameManager>.Instance.collectionDepthNumber = 15;
		Singleton<GameManager>.Instance.collectionItemNumber = 0;
		// The path is "FruitsCollectingItems/" followed by the number, so a texture with that name
		// must exist under a Resources folder.
		fruit.mainTexture = Resources.Load<Texture>("FruitsCollectingItems/" + Singleton<GameManager>.Instance.fruitNumber);
		fruit.MakePixelPerfect();
		EnableNextItem();
	}
	
	public void EnableNextItem()
	{
		// Every item is locked first; gestures needs at least as many entries as shelfItems, and
		// the branches below need both arrays to reach index 8.
		for (int j = 0; j < shelfItems.Length; j++) {
			// Items 2 and 4 only ever have their collider toggled here, never UIDragObject.
			if(j == 2 || j == 4)
			{
				shelfItems[j].GetComponent<BoxCollider>().enabled = false;
				gestures[j].SetActive(false);
			}
			else{
				shelfItems[j].GetComponent<BoxCollider>().enabled = false;
				shelfItems[j].GetComponent<UIDragObject>().enabled = false;
				gestures[j].SetActive(false);
			}
		}
		if (Singleton<GameManager>.Instance.collectionItemNumber == 0) {
				shelfItems[0].GetComponent<BoxCollider>().enabled = true;
				shelfItems[0].GetComponent<UIDragObject>().enabled = true;
				gestures[0].SetActive(true);

		} else if(Singleton<GameManager>.Instance.collectionItemNumber == 1){
				shelfItems[1].GetComponent<BoxCollider>().enabled = true;
				shelfItems[1].GetComponent<UIDragObject>().enabled = true;
				gestures[1].SetActive(true);

		} else if(Singleton<GameManager>.Instance.collectionItemNumber == 2){
			shelfItems[2].GetComponent<BoxCollider>().enabled = true;
			gestures[2].SetActive(true);
			
		}  else if(Singleton<GameManager>.Instance.collectionItemNumber == 3){
			shelfItems[3].GetComponent<BoxCollider>().enabled = true;
			shelfItems[3].GetComponent<UIDragObject>().enabled = true;
			gestures[3].SetActive(true);
			
		} else if(Singleton<GameManager>.Instance.collectionItemNumber == 4){
			shelfItems[4].GetComponent<BoxCollider>().enabled = true;
			gestures[4].SetActive(true);
		}  else if(Singleton<GameManager>.Instance.collectionItemNumber == 5){
			shelfItems[5].GetComponent<BoxCollider>().enabled = true;
			shelfItems[5].GetComponent<UIDragObject>().enabled = true;
			gestures[5].SetActive(true);
			
		} else if(Singleton<GameManager>.Instance.collectionItemNumber == 6){
			shelfItems[6].GetComponent<BoxCollider>().enabled = true;
			shelfItems[6].GetComponent<UIDragObject>().enabled = true;
			gestures[6].SetActive(true);
			
		} else if(Singleton<GameManager>.Instance.collectionItemNumber == 7){
			shelfItems[7].GetComponent<BoxCollider>().enabled = true;
			shelfItems[7].GetComponent<UIDragObject>().enabled = true;
			gestures[7].SetActive(true);
			
		}   else if(Singleton<GameManager>.Instance.collectionItemNumber == 8){
			shelfItems[8].GetComponent<BoxCollider>().enabled = true;
			shelfItems[8].GetComponent<UIDragObject>().enabled = true;
			gestures[8].SetActive(true);
			
		} else if(Singleton<GameManager>.Instance.collectionItemNumber == 9){
			// At 9 no item is unlocked; values above 9 leave everything locked and the Next button
			// untouched.
			nextButton.SetActive(true);
		}
		
	}

	public void OnClickLeftCabnet(GameObject cabnet)
	{
		// Both cabinet handlers advance the counter, swap the closed cabinet for its open version
		// and re-run the gate; for example, a click at step 2 unlocks item 3.
		Singleton<GameManager>.Instance.collectionItemNumber ++;
		cabnet.SetActive(false);
		openLeftCabnet.SetActive(true);
		EnableNextItem ();
	}
	
	public void OnClickRightCabnet(GameObject cabnet)
	{
		Singleton<GameManager>.Instance.collectionItemNumber ++;
		cabnet.SetActive(false);
		openRightCabnet.SetActive(true);
		EnableNextItem ();
	}
	
	public void OnNextButton()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.MixingScene);
	}

}
