/*
 * When this dragged object enters a collider tagged "capPlacement", it locks its collider,
 * dragging and ToolController, tweens onto capPlacement while playing its rotation tween, and 0.7
 * s later shines and passes "button" upwards.
 */
using UnityEngine;

public class CoverTheJug : MonoBehaviour {
	public GameObject gesture;
	private bool pressed;
	private bool toolDone;
	public GameObject capPlacement;
	// Use this for initialization
	void Start () {
		toolDone = false;
		pressed = false;
	}
	/// <summary>
	/// The hint hides while the object is pressed and returns on release, until the trigger sets
	/// toolDone.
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
		if(other.gameObject.tag == "capPlacement")
		{
			
			gesture.SetActive(false);
			toolDone = true;
			this.gameObject.GetComponent<BoxCollider>().enabled = false;
			this.gameObject.GetComponent<UIDragObject>().enabled = false;
			this.gameObject.GetComponent<ToolController>().enabled = false;
			// z is forced to 0, so only the placement's x and y are used.
			Vector3 o = new Vector3(capPlacement.transform.position.x,capPlacement.transform.position.y, 0.0f );
			TweenPosition.Begin(this.gameObject, 0.7f, o,true);
			this.gameObject.GetComponent<TweenRotation>().PlayForward();
			
			Invoke("ActiveNext",0.7f);
			
		}
	}
	void ActiveNext(){
		EmitShineParticles.Instance.EmitTheParticles();		
		SendMessageUpwards("EnableNextItem","button");
	}
}
