/*
 * Toggles the menu music between volume 0 and 1, and keeps GameClass.SoundVolume and the button
 * sprite in step. On start it shows the off state if SoundVolume is already 0, so the setting
 * carries over between scenes.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicButton : MonoBehaviour {
    public Sprite SoundOn;
    public Sprite SoundOff;
    /// <summary>
    /// Starts true to match the default GameClass.SoundVolume of 1. Start corrects it when
    /// SoundVolume is 0.
    /// </summary>
    private bool isSoundOn =true;
    public AudioSource MenuMusic;

	// Use this for initialization
	void Start () {
        if (GameClass.SoundVolume == 0)
        {
            MenuMusic.volume = 0;
            gameObject.GetComponent<Image>().sprite = SoundOff; 
            isSoundOn =false;
        }
	}	

    public void OnClick()
    {
        if (isSoundOn)
        {
            gameObject.GetComponent<Image>().sprite = SoundOff;
            GameClass.SoundVolume = 0;
            MenuMusic.volume =0;
            isSoundOn = false;
        }
        else
        {
            gameObject.GetComponent<Image>().sprite = SoundOn;
            isSoundOn = true;
            MenuMusic.volume =1;
            GameClass.SoundVolume = 1;
        }
    }
	
}
