/*
 * Plays a weapon's shot and reload sounds on one AudioSource added in Awake, so any Play replaces
 * the clip already sounding.
 */
using UnityEngine;

public class Mp5SoundController : MonoBehaviour {

	public AudioClip Shoot;
	private AudioSource mp5Audio;
	public AudioClip clipin;
	public AudioClip clipout;
	public AudioClip boltpull;


	void  Awake ()
	{
		mp5Audio=this.gameObject.AddComponent("AudioSource") as AudioSource;
		mp5Audio.loop=false;
		mp5Audio.playOnAwake=false;
		
		mp5Audio.clip=Shoot;
		mp5Audio.volume=1.0f;
	}
	void  Update () {

	}

	public void ShootSound (){

		if(!GameData.isSound)
			return;

		// Repeated calls restart the shot only when the source is idle or has played past 0.11 s.
		if(!mp5Audio.isPlaying || mp5Audio.time>0.11f)
		{
			mp5Audio.clip=Shoot;
			mp5Audio.Play ();	
		}
	}
	
	public void ClipSound()
	{
		// Reload chain: clipout at 0.3 s, clipin at 1.7 s, boltpull at 2.8 s; this call itself
		// skips the sound check.
		Invoke("ClipOutSound",0.3f);
	}
	
	public void ClipOutSound(){

		if(!GameData.isSound)
			return;

		mp5Audio.clip=clipout;
		mp5Audio.Play ();
		Invoke("ClipInSound",1.4f);
	}
	
	public void ClipInSound(){
		
		if(!GameData.isSound)
			return;

		mp5Audio.clip=clipin;
		mp5Audio.Play ();
		Invoke("BoltpullSound",1.1f);
	}
	

	
	public void BoltpullSound(){

		if(!GameData.isSound)
			return;

		mp5Audio.clip = boltpull;
		mp5Audio.Play ();
	}	
}
