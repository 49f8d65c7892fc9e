/*
 * Plays a weapon's shot and reload sounds on one AudioSource added in Awake, so each Play replaces
 * the current clip. ClipSound starts a timed chain: clipout at 0.3 s, clipin at 1.7 s, boltpull at
 * 2.8 s.
 */
using UnityEngine;

public class Mac10SoundController:MonoBehaviour {
	public AudioClip Shoot;
	private AudioSource mac10Audio;
	public AudioClip clipin;
	public AudioClip clipout;
	public AudioClip boltpull;


	void  Awake ()
	{
		mac10Audio=this.gameObject.AddComponent("AudioSource") as AudioSource;
		mac10Audio.loop=false;
		mac10Audio.playOnAwake=false;
		
		mac10Audio.clip=Shoot;
		mac10Audio.volume=1.0f;
	}
	void  Update (){
	}
	
	public void ShootSound (){

		if(!GameData.isSound)
			return;

		if(!mac10Audio.isPlaying || mac10Audio.time>0.08f)
		{
			mac10Audio.clip=Shoot;
			mac10Audio.Play ();	
		}
	}

	public void ClipSound()
	{
		Invoke("ClipOutSound",0.3f);
	}

	public void ClipOutSound(){

		if(!GameData.isSound)
			return;

		mac10Audio.clip=clipout;
		mac10Audio.Play ();
		// The next step is scheduled only after the sound check passes, so muting ends the chain.
		Invoke("ClipInSound",1.4f);
	}
	
	public void ClipInSound(){

		if(!GameData.isSound)
			return;

		mac10Audio.clip=clipin;
		mac10Audio.Play ();
		Invoke("BoltpullSound",1.1f);
	}

	public void BoltpullSound(){
		
		if(!GameData.isSound)
			return;
		
		mac10Audio.clip = boltpull;
		mac10Audio.Play ();
	}	
}
