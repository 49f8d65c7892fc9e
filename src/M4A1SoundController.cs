/*
 * Plays a weapon's shot and reload sounds on one AudioSource added in Awake, so each Play cuts off
 * the clip before it. Reload runs as an Invoke chain: ClipSound at 0 s, clipout at 0.5 s, clipin
 * at 1.8 s, then the boltpull clip at 3.0 s.
 */
using UnityEngine;

public class M4A1SoundController:MonoBehaviour {
	public AudioClip Shoot;
	private AudioSource m4a1Audio;
	public AudioClip clipin;
	public AudioClip clipout;
	public AudioClip boltpull;
	public AudioClip destroy;
	private float ShootVolume = 1.0f;
	
	void  Awake (){
		this.m4a1Audio=this.gameObject.AddComponent("AudioSource") as AudioSource;
		this.m4a1Audio.loop=false;
		this.m4a1Audio.playOnAwake=false;
		
		this.m4a1Audio.clip=Shoot;
		this.m4a1Audio.volume=ShootVolume;
	}
	void  Update (){
	}
	
	public void ShootSound (){
		if(!GameData.isSound)
			return;
		
		// A shot restarts the clip only when the source is idle or past 0.11 s, which limits how
		// often rapid fire retriggers it.
		if(!this.m4a1Audio.isPlaying || this.m4a1Audio.time>0.11)
		{
			this.m4a1Audio.clip=this.Shoot;
			this.m4a1Audio.Play ();
		}
	}
	
	public void ClipSound(){
		
		Invoke("ClipOutSound",0.5f);
	}
	
	public void ClipOutSound(){
		
		if(!GameData.isSound)
			return;
		
		this.m4a1Audio.clip=this.clipout;
		this.m4a1Audio.Play ();
		this.Invoke("ClipInSound",1.3f);
	}
	
	public void ClipInSound(){
		
		if(!GameData.isSound)
			return;
		this.m4a1Audio.clip=this.clipin;
		this.m4a1Audio.Play ();
		Invoke("DestorySound",1.2f);
	}


	public void BoltpullSound(){
		
		if(!GameData.isSound)
			return;
		
		m4a1Audio.clip = destroy;
		m4a1Audio.Play ();
		// After the destroy clip, the boltpull clip plays again at 0.4 s and at 0.6 s.
		Invoke("DestorySound",0.4f);
		Invoke("DestorySound",0.6f);
	}

	public void DestorySound(){
		
		if(!GameData.isSound)
			return;
		
		m4a1Audio.clip = boltpull;
		m4a1Audio.Play ();
	}	
}
