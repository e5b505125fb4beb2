/*
 * Drives the sound button: it sets the music player's volume to either 0 or 0.3 and shows the
 * matching sprite.
 */
using UnityEngine;
using UnityEngine.UI;
public class SoundControl : MonoBehaviour {
    MusicPlayer musicplayer;
    Image image;
    /// <summary>
    /// Static, so the toggle state stays the same across scene loads and across every instance of
    /// this script.
    /// </summary>
    private static bool isSound = true;
    public Sprite soundOn;
    public Sprite soundOff;
    // Use this for initialization
    void Start () {
        image = gameObject.GetComponent<Image>();
        musicplayer = GameObject.Find("MusicPlayer").GetComponent<MusicPlayer>();
        // Any audible volume is normalised to 0.3, and a muted player keeps the off sprite.
        if (musicplayer.music.volume > 0)
        {
            musicplayer.music.volume = 0.3f;
            image.sprite = soundOn;
           
        }
        else
        { 
            image.sprite = soundOff;
        }
    }

    public void ControllerMethod()
    {
        // Flips the stored state first; the new value then picks the volume and sprite.
        isSound = !isSound;
        if (isSound==false )
        {    
            musicplayer.music.volume = 0;
            image.sprite = soundOff;
        }
        else
        {
            musicplayer.music.volume = 0.3f;
            image.sprite = soundOn;  
        }
    }
}
