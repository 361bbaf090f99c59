/*
 * Main menu buttons that show their pressed sprite on press and their normal sprite on release.
 * Releasing Play shows the levels panel and starts its open animation. Releasing Quit exits the
 * application.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour {
    public Sprite Quit0;
    public Sprite Quit1;

    public Sprite Play0;
    public Sprite Play1;

    public GameObject Quit;
    public GameObject Play;
    public GameObject Levels;

	public void PlayButtonDown(){
		Play.GetComponent<Image>().sprite = Play1;
	}
	public void PlayButtonUp(){
		Play.GetComponent<Image>().sprite = Play0;

        Levels.SetActive(true);
        Levels.GetComponent<Animator>().SetBool("open",true);
     
	}
	public void QuitButtonDown(){
		Quit.GetComponent<Image>().sprite = Quit1;
	}
	public void QuitButtonUp(){
		Quit.GetComponent<Image>().sprite = Quit0;
		Application.Quit();
	}
}
