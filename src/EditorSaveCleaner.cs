using UnityEngine;

public class EditorSaveCleaner : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Resets keys "level0" to "level24"; LoadSavesOnStart reads "level1" to "level25", so
		// "level25" is left as it is.
		for(int i=0;i<GameClass.CompletedLevels.Length;i++){
            string level = "level" + (i).ToString();
            PlayerPrefs.SetInt(level, 0);
        }
	}
}
