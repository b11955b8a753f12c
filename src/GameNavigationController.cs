using System.Collections.Generic;
using UnityEngine;

// Stack of panels: a full panel replaces the live ones, a popup opens over them.
public class GameNavigationController : Singleton<GameNavigationController> {

	public enum GameState { MainMenu, PrivacyPolicy, SelectionScene, DailyBonus, Store, WatchVideoPopup, collectingItems, MixingScene, IceCreamMakingScene, ServingScene, FinalScene, TryLaterVideoPopup, StoreCongratzPopup, RateUs }

	public BasePanel[] panels;
	public List<GameState> stateStack = new List<GameState>();
	// Each entry's live instance; null once destroyed.
	List<BasePanel> liveStack = new List<BasePanel>();

	void Start()
	{
		PushPanel(GameState.MainMenu);
	}

	BasePanel Prefab(GameState s)
	{
		foreach(BasePanel p in panels)
		{
			if(p.state == s) return p;
		}
		return null;
	}

	// Activated only once placed, so its Awake and Start see the final position.
	BasePanel Open(GameState s)
	{
		BasePanel prefab = Prefab(s);
		BasePanel panel = Instantiate(prefab);
		panel.transform.SetParent(transform, false);
		panel.transform.localPosition = prefab.transform.localPosition;
		panel.transform.localScale = prefab.transform.localScale;
		panel.gameObject.SetActive(true);
		return panel;
	}

	public void PushPanel(GameState s)
	{
		if(!Prefab(s).isPopup)
		{
			for(int i = 0; i < liveStack.Count; i++)
			{
				if(liveStack[i] != null) Destroy(liveStack[i].gameObject);
				liveStack[i] = null;
			}
		}
		stateStack.Add(s);
		liveStack.Add(Open(s));
	}

	void Pop()
	{
		int top = stateStack.Count - 1;
		if(liveStack[top] != null) Destroy(liveStack[top].gameObject);
		stateStack.RemoveAt(top);
		liveStack.RemoveAt(top);
	}

	// The revealed panel comes back, made afresh if it was destroyed.
	void Reveal()
	{
		int top = stateStack.Count - 1;
		if(liveStack[top] == null) liveStack[top] = Open(stateStack[top]);
	}

	public void PopMenu()
	{
		Pop();
		Reveal();
	}

	public void PopMenuToState(GameState s)
	{
		while(stateStack[stateStack.Count - 1] != s) Pop();
		Reveal();
	}
}
