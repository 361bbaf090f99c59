using UnityEngine;

public class EditorSaveCleaner : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Resets keys "level1" to "level25", the ones LoadSavesOnStart reads.
		for(int i=0;i<GameClass.CompletedLevels.Length;i++){
            string level = "level" + (i+1).ToString();
            PlayerPrefs.SetInt(level, 0);
        }
	}
}
