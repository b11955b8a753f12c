using UnityEngine;
using Xunit;

// Loads the scene as the game starts and plays it as a player would.
static class Game
{
	public static void Start()
	{
		Engine.Reset();
		AdNetwork.videoReady = true;
		AppStore.Clear();
		GameScene.Load();
		Engine.Step(0.2f);
	}

	public static GameManager Manager { get { return GameManager.Instance; } }
	public static GameNavigationController.GameState Top { get { return GameNavigationController.Instance.stateStack[GameNavigationController.Instance.stateStack.Count - 1]; } }

	public static GameObject Find(string name)
	{
		GameObject go = GameScene.Find(name);
		Assert.True(go != null, name + " is not shown");
		return go;
	}

	// A click, then one frame so what it opens starts.
	public static void Click(string name)
	{
		Assert.True(UICamera.Click(Find(name)), name + " takes no click");
		Engine.Frame();
	}

	public static void Drag(string name, string target)
	{
		Assert.True(UICamera.Drag(Find(name), Find(target).transform.position), name + " takes no drag");
	}

	public static UITexture Texture(string name) { return Find(name).GetComponent<UITexture>(); }
}
