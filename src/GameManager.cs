/*
 * The item dictionaries are filled once in Awake from DataProvider, one per category. The player's
 * current picks, such as cone, scoop and topping names and which scoops are on, sit in public
 * fields that the panels read and write through the singleton.
 */
using System.Collections.Generic;
using UnityEngine;

// State shared by the panels: the items and the player's choices.
public class GameManager : Singleton<GameManager> {

	public int fruitNumber;
	/// <summary>
	/// Flavour keys are strings; the scene code reads flavours "8" to "11" by these keys.
	/// </summary>
	public Dictionary<string, BaseItem> flavoursDictionary, coneDictionary, scoopDictionary, sprinklesDictionary, syrupsDictionary, wafersDictionary;
	public bool eigthFlavourOpen, nineFlavourOpen, tenFlavourOpen, elevenFlavourOpen;
	public int collectionDepthNumber, collectionItemNumber;
	public string coneName, scoopName, scoop2Name, scoop3Name, sprinklesName, syrupsName, waferName;
	public bool scoop1, scoop2, scoop3;
	public Texture2D cakeImage;
	public string moreGame = "market://search?q=pub:";
	public string rateUrl = "market://details?id=";
	public bool onUnlockCharacterClicked;

	void Awake()
	{
		flavoursDictionary = DataProvider.GetFlavoursDictionary();
		coneDictionary = DataProvider.GetConeDictionary();
		scoopDictionary = DataProvider.GetScoopDictionary();
		sprinklesDictionary = DataProvider.GetSprinklesDictionary();
		syrupsDictionary = DataProvider.GetSyrupsDictionary();
		wafersDictionary = DataProvider.GetwaferDictionary();
	}
}
