/*
 * Runs the milk step: dragging is enabled after one second, and touching a collider tagged "bowl"
 * locks the object, tweens it beside the bowl and tilts it. A repeating FillMilk then grows the
 * stream texture's fill until it is full, which starts milkInBowl's tweens, and timed Invoke calls
 * stop the pour, untilt, slide the object away and pass "Cream" upwards.
 */
using UnityEngine;

public class AddMilk : MonoBehaviour {

	public GameObject gesture;
	private bool pressed;
	private bool toolDone;
	public UITexture particle;
	public TweenScale milkInBowl;
	void Start(){
		toolDone = false;
		Invoke("ActiveToolController",1.0f);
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
		if(other.gameObject.tag == "bowl")
		{
			
			gesture.SetActive(false);
			toolDone = true;
			this.gameObject.GetComponent<BoxCollider>().enabled = false;
			this.gameObject.GetComponent<UIDragObject>().enabled = false;
			this.gameObject.GetComponent<ToolController>().enabled = false;
			// Offset of +0.7 on x and +0.1 on y from the bowl, with z forced to 0.
			Vector3 o = new Vector3(other.transform.position.x + 0.7f,other.transform.position.y + 0.1f, 0.0f );
			TweenPosition.Begin(this.gameObject, 0.7f, o,true);
			this.gameObject.GetComponent<TweenRotation>().PlayForward();
			Invoke("EmitParticle",0.7f);
			
		}
	}
	
	
	void EmitParticle()
	{
		Singleton<SoundManager>.Instance.PlayPouringSound();

		InvokeRepeating("FillMilk",0.01f,0.01f);
	}

	void FillMilk()
	{
		// Adds 0.02 per tick; starting from empty, fillAmount first passes 0.999 on the 50th tick.
		particle.fillAmount +=0.02f;
		if(particle.fillAmount >0.999f)
		{
			// The bowl's milk tweens start only once the stream is fully drawn.
			milkInBowl.PlayForward();
			milkInBowl.gameObject.GetComponent<TweenPosition>().PlayForward();
			// This stops FillMilk and any other Invoke pending on this component.
			CancelInvoke();
			// The stream stays visible for 2 s before StopPouring hides it and reverses the tilt.
			Invoke("StopPouring",2.0f);
		}
	}

	void StopPouring()
	{
		Singleton<SoundManager>.Instance.StopInGameLoop();
		particle.gameObject.SetActive(false);
		this.gameObject.GetComponent<TweenRotation>().PlayReverse();
		Invoke("RePosition",0.7f);
	}
	
	void FillInverse()
	{
		particle.fillAmount -=0.01f;
		if(particle.fillAmount<0.0001f)
		{
			CancelInvoke();
			this.gameObject.GetComponent<TweenRotation>().PlayReverse();
			Invoke("RePosition",0.7f);
		}
	}

	void RePosition()
	{
		this.gameObject.GetComponent<ToolController>().enabled = true;
		// ToolController is re-enabled for one second before SendToolBack disables it and slides
		// the object 2 units right.
		Invoke("SendToolBack",1.0f);
	}
	
	
	void  SendToolBack()
	{
		this.gameObject.GetComponent<ToolController>().enabled = false;			
		Vector3 o = new Vector3(this.transform.position.x + 2.0f,this.transform.position.y, 0.0f );
		TweenPosition.Begin(this.gameObject, 1.0f, o,true);				
		Invoke("ActiveNext",1.0f);
	}
	
	
	
	void ActiveNext(){
		EmitShineParticles.Instance.EmitTheParticles();		
		SendMessageUpwards("EnableNextItem","Cream");
	}
	
	void ActiveToolController()
	{
		this.gameObject.GetComponent<ToolController>().enabled = true;
		this.gameObject.GetComponent<UIDragObject>().enabled = true;
		this.gameObject.GetComponent<BoxCollider>().enabled = true;
		gesture.SetActive(true);
	}
	
	
}
