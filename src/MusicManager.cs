/*
 * Plays one looping background track loaded from Resources and sets its volume to a background
 * level of 0.5, a foreground level of 1.0, or 0 when MusicDisabled is true. Awake publishes the
 * static Instance, and Start creates the AudioSource, so the volume and playback methods need
 * Start to have run first or AS_Music is still null. Disabling music only mutes the source, and
 * the clip keeps playing at volume 0.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour {
	
	private AudioSource AS_Music;	
	
	private AudioClip MSC_GameMusic;
	
	private float Volume_Max = 1.0f;
	private float Volume_Min = 0.5f;	
	
	public bool MusicDisabled= false;
	
	
	public static MusicManager Instance;
	
	
	void Awake()
	{
		Instance=this;
	}
	
	

    public void UpdateMusicManager(bool IsMusicDisabled)
    {
        MusicDisabled = IsMusicDisabled;
      
        // Turning music back on restores the background level of 0.5 rather than the foreground
        // level, even if the game was in the foreground.
        if(IsMusicDisabled)
        {
            AS_Music.volume=0;
        }
        else
        {
            AS_Music.volume = Volume_Min;
        }
    }

	
	// Use this for initialization
	void Start ()
	{		
		MSC_GameMusic = Resources.Load ("Music/MSC_Game_02") as AudioClip;		
		
		AS_Music = gameObject.AddComponent<AudioSource>();
		AS_Music.loop=true;
		AS_Music.clip =MSC_GameMusic;
		
		//By default music volume is set to Min and we play it here
		SetGameMusicInBG ();
		PlayGameMusic();
	}

	public void PlayGameMusic()
	{
		AS_Music.Play();
	}	
	
	public void SetGameMusicInBG()
	{
		if(!MusicDisabled)
			AS_Music.volume = Volume_Min;
		else
			AS_Music.volume=0;
	}
	
	public void SetGameMusicInFG(bool IsStartOver)
	{
		if(!MusicDisabled)
			AS_Music.volume = Volume_Max;
		else
		AS_Music.volume=0;
		
		if(IsStartOver)
		{
			AS_Music.Stop();
			AS_Music.Play ();
		}
	}
	
	public void StopGameMusic()
	{
		AS_Music.Stop();
	}
}
