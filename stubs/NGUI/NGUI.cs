// Stand-in for NGUI: the widgets, buttons, tweeners and input (UICamera) that the game uses. Nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum AspectRatioSource { Free, BasedOnWidth, BasedOnHeight }

	public Color color = Color.white;
	public int depth;
	protected int mWidth = 100, mHeight = 100;
	AspectRatioSource mKeep;
	float aspectRatio = 1;

	public float alpha { get { return color.a; } set { color.a = value; } }

	// A non-Free source keeps the current width/height ratio.
	public AspectRatioSource keepAspectRatio
	{
		get { return mKeep; }
		set { mKeep = value; if (value != AspectRatioSource.Free) aspectRatio = (float)mWidth / mHeight; }
	}

	public int width
	{
		get { return mWidth; }
		set { mWidth = value; if (mKeep == AspectRatioSource.BasedOnWidth) mHeight = Mathf.RoundToInt(value / aspectRatio); }
	}

	public int height
	{
		get { return mHeight; }
		set { mHeight = value; if (mKeep == AspectRatioSource.BasedOnHeight) mWidth = Mathf.RoundToInt(value * aspectRatio); }
	}

	public virtual void MakePixelPerfect() { }
}

public class UIBasicSprite : UIWidget
{
	float mFill = 1;

	public float fillAmount { get { return mFill; } set { mFill = Mathf.Clamp01(value); } }
}

public class UITexture : UIBasicSprite
{
	public Texture mainTexture;

	// The texture's own size.
	public override void MakePixelPerfect()
	{
		if (mainTexture == null) return;
		mWidth = mainTexture.width;
		mHeight = mainTexture.height;
	}
}

public class UI2DSprite : UIBasicSprite { }

public class UILabel : UIWidget
{
	public string text;
}

public class UIPanel : MonoBehaviour
{
	public float alpha = 1;
	// The UI root's virtual size: 720 high, as wide as the screen's aspect gives.
	public float width { get { return Screen.width * height / Screen.height; } }
	public float height { get { return 720; } }
}

public class UIButton : MonoBehaviour
{
	// A disabled button's collider is off, so it takes no click.
	public bool isEnabled
	{
		get { BoxCollider c = GetComponent<BoxCollider>(); return enabled && (c == null || c.enabled); }
		set { BoxCollider c = GetComponent<BoxCollider>(); if (c != null) c.enabled = value; else enabled = value; }
	}
}

public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick()
	{
		if (enabled) (target != null ? target : gameObject).SendMessage(functionName, gameObject);
	}
}

// UICamera moves the object while this is enabled.
public class UIDragObject : MonoBehaviour { }

public class UIWrapContent : MonoBehaviour { }

public class UIPlayAnimation : MonoBehaviour
{
	public void PlayForward() { }
	public void PlayReverse() { }
}

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1;
	public GameObject eventReceiver;
	public string callWhenFinished;
	protected float mFactor;
	bool forward = true;

	public float factor { get { return mFactor; } }

	// Enabling plays from the current factor in the current direction.
	public void PlayForward() { forward = true; enabled = true; }
	public void PlayReverse() { forward = false; enabled = true; }

	void Update()
	{
		mFactor = Mathf.Clamp01(mFactor + (forward ? 1 : -1) * Time.deltaTime / duration);
		OnUpdate(mFactor);
		if (mFactor != (forward ? 1 : 0)) return;
		enabled = false;
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished)) eventReceiver.SendMessage(callWhenFinished, this);
	}

	protected abstract void OnUpdate(float factor);
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;
	public bool worldSpace;

	Vector3 value
	{
		get { return worldSpace ? transform.position : transform.localPosition; }
		set { if (worldSpace) transform.position = value; else transform.localPosition = value; }
	}

	protected override void OnUpdate(float f) { value = Vector3.Lerp(from, to, f); }

	// Plays the object's first TweenPosition (added when missing) from where it stands to pos.
	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos, bool worldSpace)
	{
		TweenPosition t = go.GetComponent<TweenPosition>() ?? go.AddComponent<TweenPosition>();
		t.worldSpace = worldSpace;
		t.from = t.value;
		t.to = pos;
		t.duration = duration;
		t.mFactor = 0;
		t.eventReceiver = null;
		t.callWhenFinished = null;
		t.PlayForward();
		return t;
	}
}

public class TweenRotation : UITweener
{
	public Vector3 from, to;

	protected override void OnUpdate(float f) { transform.localEulerAngles = Vector3.Lerp(from, to, f); }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;

	protected override void OnUpdate(float f) { transform.localScale = Vector3.Lerp(from, to, f); }
}

public class TweenAlpha : UITweener
{
	public float from = 1, to = 1;

	// On the object's widget, else on its panel.
	protected override void OnUpdate(float f)
	{
		UIWidget w = GetComponent<UIWidget>();
		if (w != null) w.alpha = Mathf.Lerp(from, to, f);
		else GetComponent<UIPanel>().alpha = Mathf.Lerp(from, to, f);
	}
}

public static class NGUITools
{
	// The message to every active object.
	public static void Broadcast(string funcName)
	{
		foreach (GameObject go in Object.FindObjectsOfType<GameObject>()) go.SendMessage(funcName);
	}
}

// The input: clicks, presses and drags on active objects whose collider, if any, is on.
public class UICamera : MonoBehaviour
{
	static bool Hit(GameObject go)
	{
		BoxCollider c = go.GetComponent<BoxCollider>();
		return go.activeInHierarchy && (c == null || c.enabled);
	}

	public static bool Click(GameObject go)
	{
		if (!Hit(go)) return false;
		go.SendMessage("OnClick");
		return true;
	}

	public static bool Press(GameObject go, bool pressed)
	{
		if (!Hit(go)) return false;
		go.SendMessage("OnPress", pressed);
		return true;
	}

	// Press, move (while its UIDragObject is enabled), one frame for triggers, release.
	public static bool Drag(GameObject go, Vector3 worldPosition)
	{
		if (!Press(go, true)) return false;
		UIDragObject d = go.GetComponent<UIDragObject>();
		if (d != null && d.enabled) go.transform.position = worldPosition;
		Engine.Frame();
		if (go.activeInHierarchy) go.SendMessage("OnPress", false);
		return true;
	}
}
