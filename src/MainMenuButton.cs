using UnityEngine;

public class MainMenuButton : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public void OnUp()
	{
		// The soundtrack object is destroyed and its flag cleared so the menu can create a fresh
		// one.
		Destroy(GameObject.Find("SoundtrackController(Clone)"));
		GameClass.SoundtrackCreated = false;
		Time.timeScale = 1;
		GameClass.BlockRope = false;
		Application.LoadLevel("MainMenu");
	}
	
	public void OnDown()
	{
		
	}
}
