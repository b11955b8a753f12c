/*
 * Runs the powder step: the first press plays the cap tween once, and touching a collider tagged
 * "bowl" locks the object, tweens it next to the bowl while tilting, and then timed Invoke calls
 * hide the cap, show the particle and fill tweens, untilt, slide the object away and pass "Sugar"
 * upwards.
 */
using UnityEngine;

public class AddIceCreamPowder : MonoBehaviour {

	public GameObject gesture;
	private bool pressed;
	private bool toolDone;
	public GameObject particle;
	public TweenScale flourInBowl;
	public TweenPosition flourTweenPosition;

	private bool isUnCover;
	public TweenPosition cap;
	void Start(){
		toolDone = false;
		Invoke("ActiveToolController",1.0f);
		isUnCover = false;
	}
	
	void OnPress(bool isPressed)
	{

		if(isPressed)
		{
			// isUnCover makes the cap open on the first press only, however often the object is
			// pressed.
			if(!isUnCover)
			{	
				cap.PlayForward();
				isUnCover = true;
			}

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
			// The target is the bowl's position offset by +0.5 on both x and y, with z forced to
			// 0.
			Vector3 o = new Vector3(other.transform.position.x + 0.5f,other.transform.position.y + 0.5f, 0.0f );
			TweenPosition.Begin(this.gameObject, 0.7f, o,true);
			this.gameObject.GetComponent<TweenRotation>().PlayForward();
			Invoke("EmitParticle",0.7f);

		}
	}


	void EmitParticle()
	{

		cap.gameObject.SetActive(false);
		particle.SetActive(true);
		flourInBowl.PlayForward();
		flourTweenPosition.PlayForward();

		// Timeline after arrival: pour 2 s, untilt 0.7 s, ToolController on for 1.1 s, slide 1 s,
		// then ActiveNext.
		Invoke("ResetRotation",2.0f);
	}

	void ResetRotation()
	{
		particle.SetActive(false);
		this.gameObject.GetComponent<TweenRotation>().PlayReverse();
		Invoke("RePosition",0.7f);
	}


	void RePosition()
	{
		this.gameObject.GetComponent<ToolController>().enabled = true;
		Invoke("SendToolBack",1.1f);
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
		SendMessageUpwards("EnableNextItem","Sugar");
	}

	void ActiveToolController()
	{
		this.gameObject.GetComponent<ToolController>().enabled = true;
		this.gameObject.GetComponent<UIDragObject>().enabled = true;
		this.gameObject.GetComponent<BoxCollider>().enabled = true;
		gesture.SetActive(true);
	}


}
