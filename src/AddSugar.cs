/*
 * Runs the sugar step: dragging is enabled after one second, and touching a collider tagged "bowl"
 * locks the object, tweens it 0.7 right of and 0.4 above the bowl while tilting. Timed Invoke
 * calls then show the particle for 2 s, untilt, slide the object 2 units right and pass
 * "EggsContainer" upwards.
 */
using UnityEngine;

public class AddSugar : MonoBehaviour {

	public GameObject gesture;
	private bool pressed;
	private bool toolDone;
	public GameObject particle;
	void Start(){
		toolDone = false;
		Invoke("ActiveToolController",1.0f);
	}
	
	/// <summary>
	/// NGUI press callback: the hint hides while the object is held and returns on release, until
	/// the bowl is reached.
	/// </summary>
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
			Vector3 o = new Vector3(other.transform.position.x + 0.7f,other.transform.position.y + 0.4f, 0.0f );
			TweenPosition.Begin(this.gameObject, 0.7f, o,true);
			this.gameObject.GetComponent<TweenRotation>().PlayForward();
			Invoke("EmitParticle",0.7f);
			
		}
	}
	
	
	void EmitParticle()
	{
		particle.SetActive(true);
		
		// Sequence after arrival: 2 s pour, 0.7 s untilt, 1.1 s with ToolController on, 1 s slide,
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
		SendMessageUpwards("EnableNextItem","EggsContainer");
	}
	
	/// <summary>
	/// Enables the collider, dragging and hint together, one second after Start.
	/// </summary>
	void ActiveToolController()
	{
		this.gameObject.GetComponent<ToolController>().enabled = true;
		this.gameObject.GetComponent<UIDragObject>().enabled = true;
		this.gameObject.GetComponent<BoxCollider>().enabled = true;
		gesture.SetActive(true);
	}
	
	
}
