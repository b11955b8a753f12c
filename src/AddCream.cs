/*
 * Runs the cream step: the object becomes draggable after one second, and touching a collider
 * tagged "bowl" locks it, tweens it over placementObject while tilting, and plays creamDrop's
 * scale, position and rotation tweens. Timed Invoke calls then reparent the drop, untilt, slide
 * the object away and pass "IceCreamPowder" upwards.
 */
using UnityEngine;

public class AddCream : MonoBehaviour {

	public GameObject gesture;
	private bool pressed;
	private bool toolDone;
	public UITexture particle;
	public TweenScale milkInBowl;

	public GameObject creamDrop;
	public GameObject placementObject;
	public GameObject bowl;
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
			Vector3 o = new Vector3(placementObject.transform.position.x,placementObject.transform.position.y, 0.0f );
			TweenPosition.Begin(this.gameObject, 0.7f, o,true);
			this.gameObject.GetComponent<TweenRotation>().PlayForward();
			Invoke("EmitParticle",0.7f);
			
		}
	}
	
	
	void EmitParticle()
	{

		creamDrop.gameObject.GetComponent<TweenScale>().PlayForward();
		creamDrop.gameObject.GetComponent<TweenPosition>().PlayForward();
		creamDrop.gameObject.GetComponent<TweenRotation>().PlayForward();
		
		Invoke("ReverseRotate",2.0f);
	}
	
	void ReverseRotate()
	{
		// Parenting the drop to the bowl makes it move with the bowl from now on.
		creamDrop.transform.parent = bowl.transform;
		this.gameObject.GetComponent<TweenRotation>().PlayReverse();
		// ToolController stays enabled for one second during the untilt, then SendToolBack
		// disables it again.
		this.gameObject.GetComponent<ToolController>().enabled = true;
		Invoke("SendToolBack",1.0f);
	}
	
	
	void SendToolBack()
	{
		this.gameObject.GetComponent<ToolController>().enabled = false;			
		// The target is 2 world units right of the current position, keeping y and forcing z to 0.
		Vector3 o = new Vector3(this.transform.position.x + 2.0f,this.transform.position.y, 0.0f );
		TweenPosition.Begin(this.gameObject, 1.0f, o,true);				
		Invoke("ActiveNext",1.0f);
	}
	
	
	
	void ActiveNext(){
		EmitShineParticles.Instance.EmitTheParticles();		
		SendMessageUpwards("EnableNextItem","IceCreamPowder");
	}
	
	void ActiveToolController()
	{
		this.gameObject.GetComponent<ToolController>().enabled = true;
		this.gameObject.GetComponent<UIDragObject>().enabled = true;
		this.gameObject.GetComponent<BoxCollider>().enabled = true;
		gesture.SetActive(true);
	}
	
	
}
