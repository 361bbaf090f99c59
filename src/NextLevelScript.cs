/*
 * Loads the next numbered level scene and advances LevelPlaying, but only when the Door's
 * DoorScript allows it.
 */
using UnityEngine;

public class NextLevelScript : MonoBehaviour {
	
	public void OnUp()
	{
		if (GameObject.Find ("Door").GetComponent<DoorScript> ().AllowNext) 
		{
			string name = "level" + (GameClass.LevelPlaying + 1).ToString ();
			GameClass.LevelPlaying += 1;
			Application.LoadLevel (name);
		}
	}
	
	public void OnDown()
	{
		
	}
}
