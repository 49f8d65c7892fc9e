using UnityEngine;

/// <summary>
/// Each clip has its own AudioSource, so reload sounds never cut off a shot.
/// </summary>
public class DeagleSoundController : MonoBehaviour {
	public AudioClip Shoot;           
    private AudioSource ShootAudio; 	
	
	public AudioClip clipin;
	private AudioSource clipinAudio;
	
	public AudioClip clipout;	
	private AudioSource clipoutAudio; 
	
	public AudioClip boltpull;	
	private AudioSource boltpullAudio; 	
	
	private float ShootVolume = 1;
	private float clipinVolume = 1;
	private float clipoutVolume = 1;
	private float boltpullVolume = 1;

	// Use this for initialization
	void Awake () {
        ShootAudio = gameObject.AddComponent("AudioSource") as AudioSource;
        ShootAudio.loop = false;
        ShootAudio.playOnAwake = false;
        ShootAudio.clip = Shoot;
        ShootAudio.volume = ShootVolume;
		
        clipinAudio = gameObject.AddComponent("AudioSource") as AudioSource;
        clipinAudio.loop = false;
        clipinAudio.playOnAwake = false;
        clipinAudio.clip = clipin;
        clipinAudio.volume = clipinVolume;
		
        clipoutAudio = gameObject.AddComponent("AudioSource") as AudioSource;
        clipoutAudio.loop = false;
        clipoutAudio.playOnAwake = false;
        clipoutAudio.clip = clipout;
        clipoutAudio.volume = clipoutVolume;		
		
        boltpullAudio = gameObject.AddComponent("AudioSource") as AudioSource;
        boltpullAudio.loop = false;
        boltpullAudio.playOnAwake = false;
        boltpullAudio.clip = boltpull;
        boltpullAudio.volume = boltpullVolume;				
	}

	// Update is called once per frame
	void Update () {
	
	}

    // 상체 애니메이션에 사용하는 사운드들
    public void ShootSound()
    {
		if(!GameData.isSound)
			return;	
		if(!ShootAudio.isPlaying || ShootAudio.time > Player.ShootingInterval )
		{
	        ShootAudio.Play();	
			// 사운드 재생중이 아니거나, 재생 시간이 Player.ShootingInterval 가 지난 후만 실행
			// 기관총 소리처럼 쏠수 있도록
		}
    }
	
	public void ClipSound() // 클립빼기
	{	
		// Chain: clip out at 0.3 s, clip in at 0.5 s, slide pull at 1.3 s.
		Invoke("ClipOutSound", 0.3f);
	}

	public void ClipOutSound()
	{
		// Muting returns before the next Invoke, so it also ends the chain.
		if(!GameData.isSound)
			return;
		// If clip out is still playing, the call is skipped and ClipInSound is not scheduled, so
		// the chain ends here.
		if (!clipoutAudio.isPlaying)
		{
	        clipoutAudio.Play();
			Invoke("ClipInSound", 0.2f); 
			// 소리가 겹치지 않도록 클립 빼는 소리가 날 때만 실행
		}
	}
	
	public void ClipInSound()
	{
		if(!GameData.isSound)
			return;
		if (!clipinAudio.isPlaying) // 소리가 겹치지 않도록 클립 넣는 소리가 날 때만 실행
		{
			clipinAudio.Play();
			Invoke("BoltpullSound", 0.8f);
			// 소리가 겹치지 않도록 클립 넣는 소리가 날 때만 실행
		}
	}
	
   public void BoltpullSound()
   {
		if(!GameData.isSound)
			return;
		if (!boltpullAudio.isPlaying) // 소리가 겹치지 않도록 슬라이더 당기는 소리가 날 때만 실행
		{
        	boltpullAudio.Play();  
		}
   }
}
