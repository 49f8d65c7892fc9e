/*
 * Plays a gun's shot and reload sounds through one AudioSource added in Awake, so every method
 * swaps the clip on that shared source and cuts off whatever was playing. ClipSound starts a timed
 * reload chain through Invoke: forearm after 0.3 s, clip-out 1 s later, clip-in 1.4 s later, bolt
 * slap 1 s later. Each step returns early when GameData.isSound is false, which also stops the
 * rest of the chain.
 */
using UnityEngine;

public class AugSoundController : MonoBehaviour {
	public AudioClip Shoot;           
    private AudioSource augAudio; 	
	public AudioClip clipin;	
	public AudioClip clipout;
	public AudioClip forearm;
	public AudioClip boltslap;
	public AudioClip boltpull;
	
	private float ShootVolume = 1;

	// Use this for initialization
	void Awake () {
        augAudio = gameObject.AddComponent("AudioSource") as AudioSource;
        augAudio.loop = false;
        augAudio.playOnAwake = false;
        augAudio.clip = Shoot;
        augAudio.volume = ShootVolume;
	}

	// Update is called once per frame
	void Update () {
	
	}

    // 상체 애니메이션에 사용하는 사운드들
    public void ShootSound()
    {
		if(!GameData.isSound)
			return;	
		if(!augAudio.isPlaying || augAudio.time > 0.11)
		{
	        // The clip must be set again here because the reload steps leave their own clip on the
	        // shared source.
	        augAudio.clip = Shoot;
	        augAudio.Play();	
			// 사운드 재생중이 아니거나, 재생 시간이 0.11초가 지난 후만 실행
			// 기관총 소리처럼 쏠수 있도록
		}
    }
	
	public void ClipSound() // 클립빼기
	{	
		Invoke("ForearmSound", 0.3f);
	}	

	public void ClipSound2() // 클립빼기
	{
		if(!GameData.isSound)
			return;
        augAudio.clip = clipout;
        augAudio.Play();
		Invoke("ClipInSound", 1.4f);
	}  
	
	public void ClipInSound()
	{
		if(!GameData.isSound)
			return;
		augAudio.clip = clipin;
		augAudio.Play();
		Invoke("BoltslapSound", 1);
	}
	
    public void ForearmSound()
    {
		if(!GameData.isSound)
			return;
        augAudio.clip = forearm;
        augAudio.Play();
		Invoke("ClipSound2", 1);
    }

    public void BoltslapSound()
    {
		if(!GameData.isSound)
			return;
        augAudio.clip = boltslap;
        augAudio.Play();
    } 
	
   public void BoltpullSound()
   {
		if(!GameData.isSound)
			return;
        augAudio.clip = boltpull;
        augAudio.Play();
   }
}
