/*
 * On Start the panel compares today's invariant yyyy-MM-dd date with the DAILY_BONUS preference.
 * On a new day it unlocks the first locked flavour in dictionary order and saves the date. When
 * nothing is locked, nothing is saved.
 */
using UnityEngine;

// Once a calendar day, unlocks the first still-locked flavour.
public class DailyBonusPanel : BasePanel {

	public UILabel bonusText;

	void Start()
	{
		bonusText.text = "Come back tomorrow for another flavour!";
		string today = System.DateTime.Now.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
		if(PlayerPrefs.GetString("DAILY_BONUS") == today) return;
		foreach(BaseItem item in GameManager.Instance.flavoursDictionary.Values)
		{
			if(item.isLocked)
			{
				item.isLocked = false;
				bonusText.text = item.itemName + " unlocked!";
				PlayerPrefs.SetString("DAILY_BONUS", today);
				PlayerPrefs.Save();
				return;
			}
		}
	}

	public void OnOkButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		GameNavigationController.Instance.PopMenu();
	}
}
