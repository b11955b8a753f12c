/*
 * Rating popup: the children of starsRoot become the stars, and tapping one fills that many. Rate
 * closes the popup and sends low ratings to a feedback email and higher ones to the store link.
 */
using UnityEngine;
using System.Collections.Generic;

public class RateScript : BasePanel {
	
	public Texture emptyStar;
	
	public Texture fullStar;
	
	private string rateUsURL = "market://details?id=";
	
	private List<GameObject> stars;
	
	public GameObject starsRoot;
	
	/// <summary>
	/// Starts at 1, so pressing Rate without tapping a star takes the feedback email path.
	/// </summary>
	private int currentStars = 1;
	
	void Start()
	{
		stars = new List<GameObject>();

		foreach(Transform child in starsRoot.transform)
		{
			stars.Add(child.gameObject);
		}

		currentStars = 1;

	}
	
	void DisableAll()
	{
		foreach(GameObject obj in stars)
		{
			obj.GetComponent<UITexture>().mainTexture = emptyStar;
		}
	}
	
	void Enable(int count)
	{
		DisableAll();
		
		for( int i = 0 ; i < count ; i++ )
		{
			stars[i].GetComponent<UITexture>().mainTexture = fullStar;
		}
	}
	
	public void btnStarClicked(GameObject star)
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();

		// A star's object name is its count; a star named "3" fills stars 0 to 2.
		int starNum = int.Parse(star.gameObject.name);

		Enable(starNum);

		currentStars = starNum;
	}
	
	public void btnNotNow()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();

		GameNavigationController.Instance.PopMenu();
	}
	
	public void btnRate()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();

		GameNavigationController.Instance.PopMenu();
		
		// One or two stars open a feedback email; three or more open the store link.
		if(currentStars <= 2)
		{
			//Feedback....
			SendEmail();
		}
		else
		{
			//go to rate on store....
			Application.OpenURL(rateUsURL);
		}
	}
	
	void SendEmail()
	{
		string email = "feedback@games.example";
		string subject = MyEscapeURL("Deficiencies in Icecream Maker");
		string body = MyEscapeURL("Hello! Following is what I think can improve the game IceCream Maker\n");
		Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
	}
	
	string MyEscapeURL (string url)
	{
		// EscapeURL writes spaces as +, which mailto does not read as a space, so they become %20.
		// A literal + is already escaped and is not affected. For "a b", this gives "a+b", then
		// "a%20b".
		return WWW.EscapeURL(url).Replace("+","%20");
	}
}
