/*
 * Main menu: shows the banner ad and replays the play button animation every five seconds after a
 * two-second delay. Each button leads to a panel push, an external link or the global sound
 * toggle.
 */
using UnityEngine;

public class MainMenuPanel : BasePanel {

	public GameObject musicOn;
	public GameObject musicOff;
	public GameObject playbutton;

	// Use this for initialization
	void Start () {
		AdManager.Instance.showBanner();
		InvokeRepeating("playTheAnimation",2, 5);
	}
	
	void playTheAnimation()
	{
		playbutton.GetComponent<UIPlayAnimation>().PlayForward();
		playbutton.GetComponent<UIPlayAnimation>().PlayReverse();
	}
	
	public void OnClickPrivacyPolicy()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.PrivacyPolicy);
	}
	
	public void OnClickPlay()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();

		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.SelectionScene);
	}
	
	public void OnClickMoreGames()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();

		// moreGame and rateUrl are links stored on GameManager.
		Application.OpenURL(GameManager.Instance.moreGame);
	}
	
	public void OnClickFeedBack()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();

		Application.OpenURL(GameManager.Instance.rateUrl);
	}
	
	public void SoundOnBtnCallBack()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		// Sound is toggled through the global AudioListener volume. Exactly 0 counts as off and
		// becomes 1; any other value counts as on and becomes 0. The on/off icons swap to match.
		if(AudioListener.volume == 0)
		{
			AudioListener.volume = 1;
			musicOff.SetActive(false);
			musicOn.SetActive(true);
		}
		else
		{
			AudioListener.volume = 0;
			musicOff.SetActive(true);
			musicOn.SetActive(false);
		}
	}
	
	public void OnClickDailyBonus()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();

		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.DailyBonus);
	}
	
	public void OnClickStore()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();

		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.Store);
	}
}
