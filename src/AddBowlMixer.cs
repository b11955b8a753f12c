/*
 * When this dragged object enters a collider tagged "machine", it locks itself, tweens over
 * bowlPlacement while tilting, and timed Invoke calls then chain the pour, the filling of
 * milkInJug, the untilt and the hand-off to the next item. Once the trigger sets toolDone, OnPress
 * no longer toggles the hint.
 */
using UnityEngine;

public class AddBowlMixer : MonoBehaviour {

	public GameObject gesture;
	private bool pressed;
	private bool toolDone;
	public GameObject particle;
	public TweenScale mixerInBowl;

	public UI2DSprite milkInJug;
	public GameObject bowlPlacement;
	void Start(){
		toolDone = false;
	}
	
	void OnPress(bool isPressed)
	{

		if(isPressed)
		{
			if(!toolDone)
			{
				gesture.SetActive(false);
			}
			pressed = true;
		}
		else
		{
			if(!toolDone)
			{
				gesture.SetActive(true);
			}
			pressed = false;
		}
	}




	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "machine")
		{

			gesture.SetActive(false);
			toolDone = true;
			// Turning off the collider, dragging and ToolController stops the trigger from firing
			// twice and holds the object still during the scripted sequence.
			this.gameObject.GetComponent<BoxCollider>().enabled = false;
			this.gameObject.GetComponent<UIDragObject>().enabled = false;
			this.gameObject.GetComponent<ToolController>().enabled = false;
			Vector3 o = new Vector3(bowlPlacement.transform.position.x,bowlPlacement.transform.position.y, 0.0f );
			TweenPosition.Begin(this.gameObject, 0.7f, o,true);
			this.gameObject.GetComponent<TweenRotation>().PlayForward();
			// The 0.7 s delay matches the tween above, so pouring starts once the object has
			// arrived.
			Invoke("EmitParticle",0.7f);

		}
	}


	void EmitParticle()
	{
		Singleton<SoundManager>.Instance.PlayPouringSound();
		particle.SetActive(true);
		mixerInBowl.PlayForward();
		InvokeRepeating("FillMilk",0.01f,0.01f);
	}

	void FillMilk()
	{
		// Adds 0.007 per tick; starting from empty, it first exceeds 0.999 on the 143rd tick.
		milkInJug.fillAmount +=0.007f;
		if(milkInJug.fillAmount>0.999f)
		{
			// With no arguments, CancelInvoke stops every pending Invoke on this component,
			// including FillMilk.
			CancelInvoke();
			Invoke("ResetRotation",1.0f);

		}

	}

	void ResetRotation()
	{
		Singleton<SoundManager>.Instance.StopInGameLoop();		
		particle.SetActive(false);
		this.gameObject.GetComponent<TweenRotation>().PlayReverse();
		Invoke("RePosition",0.7f);
	}


	void RePosition()
	{
		this.gameObject.GetComponent<ToolController>().enabled = true;
		Invoke("ActiveNext",1.1f);
	}



	void ActiveNext(){
		EmitShineParticles.Instance.EmitTheParticles();		
		SendMessageUpwards("EnableNextItem","cap");
	}


}
