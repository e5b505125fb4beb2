using UnityEngine;

public class MusicPlayer : MonoBehaviour
{
	static MusicPlayer instance=null;
	public AudioClip startClip;
	public AudioSource music;
	void Awake()
	{
		// Only the first player lives on across scenes; later copies destroy themselves.
		if(instance!=null && instance !=this)
		{
			Destroy(gameObject);
			print("Duplicate music player self-destructing!");

		}else
		{
		instance=this;
		// Kept across loads so the music never restarts between scenes.
		GameObject.DontDestroyOnLoad(gameObject);

		music =GetComponent<AudioSource>();
		music.clip=startClip;
		music.loop=true;
		music.Play();
		music.volume=0.2f;
		}
	}
	public void OnLevelWasLoaded(int level)
	{
		// Scenes 2 to 4 play quieter; other indexes keep the current volume. Sound turned off
		// (volume 0) stays off.
		if(music.volume==0)
		{
			return;
		}
		if(level==2 || level==3 || level==4)
		{
			music.volume=0.1f;
		}else if(level==0 || level==1)
		{
		music.volume=0.2f;
		}
	}

}
