/*
 * Plays a shared shine effect; Instance falls back to a scene search until Start stores this
 * component.
 */
using UnityEngine;

public class EmitShineParticles : MonoBehaviour {
	
	private static EmitShineParticles instance;
	
	/// <summary>
	/// Access singleton property
	/// </summary>
	public static EmitShineParticles Instance
	{
		get
		{
			if(instance==null)
			{
				instance = FindObjectOfType<EmitShineParticles>();
			}
			
			return instance;
		}
		
		set
		{
			instance = value;
		}
	}
	void Start(){
		instance = this;
	}
	
	public void EmitTheParticles()
	{		
		GetComponent<ParticleEmitter>().emit = true;
		GetComponent<AudioSource>().Play();
		// A second call made within 2 s is cut short by the stop that the earlier call left
		// pending.
		Invoke("StopEmittingParticles",2);
	}
	void StopEmittingParticles()
	{
		GetComponent<AudioSource>().Stop();
		GetComponent<ParticleEmitter>().emit = false;
	}
}
