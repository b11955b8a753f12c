/*
 * Runs the egg step: the egg becomes draggable after one second, and touching a collider tagged
 * "bowl" tilts it and tweens it beside the bowl. Its extra TweenPosition components then play a
 * crack motion and a further move while the tilt reverses. ActiveChildEgg swaps in brokenEgg, then
 * reparents EggInBowl and passes "Mixer" upwards.
 */
using UnityEngine;

public class ApplyEgg1 : MonoBehaviour {

	public GameObject brokenEgg;
	public GameObject EggInBowl;
	public GameObject gesture;
	private bool pressed;
	private bool toolDone;

	public GameObject bowl;
	void Start()
	{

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
		else if(!toolDone)
		{	
			pressed = false;
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "bowl")
		{
			
			
			this.gameObject.GetComponent<TweenRotation>().PlayForward();
			
			toolDone = true;
			this.gameObject.GetComponent<BoxCollider>().enabled = false;
			this.gameObject.GetComponent<UIDragObject>().enabled = false;
			this.gameObject.GetComponent<ToolController>().enabled = false;
			// The egg lands 1 unit left of and 0.05 below the bowl, with z forced to 0.
			Vector3 bowlPosition = new Vector3(other.transform.position.x - 1f,other.transform.position.y - 0.05f, 0.0f );
			TweenPosition.Begin(this.gameObject, 0.7f, bowlPosition,true);
			Invoke("playBrokenTween",0.7f);
			
		}
		
	}

	void playBrokenTween()
	{
		// Indexes 1 and 2 need at least three TweenPosition components on this object; the second
		// one runs for only 0.2 s before StopEgg disables it.
		this.gameObject.GetComponents<TweenPosition>()[1].enabled = true;
		Singleton<SoundManager>.Instance.PlayEggCrackingSound();

		Invoke("StopEgg",0.2f);
	}

	void StopEgg()
	{
		this.gameObject.GetComponents<TweenPosition>()[1].enabled = false;
		this.gameObject.GetComponents<TweenPosition>()[2].PlayForward();
		this.gameObject.GetComponent<TweenRotation>().PlayReverse();

	}
	
	
	public void ActiveChildEgg()
	{
		Singleton<SoundManager>.Instance.PlayEggBreakingSound();
		brokenEgg.gameObject.SetActive(true);
		this.gameObject.SetActive(false);
		
		Invoke("ActiveNext",0.6f);
	}
	
	void ActiveNext(){
		EggInBowl.transform.parent = bowl.transform;
		brokenEgg.gameObject.SetActive(false);
		EmitShineParticles.Instance.EmitTheParticles();		
		SendMessageUpwards("EnableNextItem","Mixer");
	}

	void ActiveToolController()
	{
		this.gameObject.GetComponent<ToolController>().enabled = true;
		this.gameObject.GetComponent<UIDragObject>().enabled = true;
		this.gameObject.GetComponent<BoxCollider>().enabled = true;
		gesture.SetActive(true);
	}


}
