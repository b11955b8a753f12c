/*
 * On the first press the object starts its Animator, the blender sound and a repeating
 * StopWhisking, which fades the five ingredient textures out while finalMixture fades in. When the
 * mixture is opaque, the object stops, shines, passes "Next" upwards and deactivates itself.
 */
using UnityEngine;

public class ApplyMixer : MonoBehaviour {

	public GameObject gesture;
	private bool pressed;
	private bool isProgressBar;
	private bool whiskDone;
	public UITexture milk;
	public UITexture powder;
	public UITexture egg;
	public UITexture flavour;
	public UITexture finalMixture;
	public UITexture cream;

	void Start()
	{
		whiskDone = false;
	}
	
	void OnPress(bool press)
	{
        if(press)
        {
            gesture.SetActive(false);
            // isProgressBar makes the whisking start only once; later presses just hide the hint.
            if (isProgressBar == false)
            {
                this.GetComponent<Animator>().enabled = true;
                InvokeRepeating("StopWhisking", 0.01f, 0.01f);
                isProgressBar = true;
                Singleton<SoundManager>.Instance.PlayBlenderSound();
            }
            pressed = true;
        }
        else
        {

            pressed = false;
        }
	}
	
	
	

      void StopWhisking()
	{
		// Each tick moves alpha by 0.003; starting from 0, finalMixture passes 0.999 at about the
		// 334th tick.
		milk.alpha -= 0.003f;
		powder.alpha -=0.003f;
		egg.alpha -=0.003f;
		flavour.alpha -=0.003f;
		cream.alpha -= 0.003f;		
		finalMixture.gameObject.GetComponent<UITexture>().alpha +=0.003f;
		
		if(finalMixture.gameObject.GetComponent<UITexture>().alpha > 0.999f)
		{
			CancelInvoke();
			whiskDone = true;
			Singleton<SoundManager>.Instance.StopInGameLoop();
			EmitShineParticles.Instance.EmitTheParticles();		
			SendMessageUpwards("EnableNextItem","Next");
			gameObject.SetActive(false);
		}
	}


	
}
