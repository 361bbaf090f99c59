/*
 * Restarts the level being played when its button is released. It reloads the scene named from
 * GameClass.LevelPlaying, hides three GameCanvas children and moves Spawn back to StaticSpawn.
 */
using UnityEngine;

public class AgainScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnUp()
	{
		// For example, LevelPlaying 3 gives the scene name level3.
		string name = "level" + GameClass.LevelPlaying.ToString ();
		Application.LoadLevel (name);
		GameObject.Find ("GameCanvas").transform.GetChild (3).gameObject.SetActive (false);
		GameObject.Find ("GameCanvas").transform.GetChild (8).gameObject.SetActive (false);
		GameObject.Find ("GameCanvas").transform.GetChild (9).gameObject.SetActive (false);
		GameObject.Find("Spawn").transform.position = GameObject.Find ("StaticSpawn").transform.position;
		GameClass.BlockRope = false;
	}

	public void OnDown()
	{
		
	}
}
