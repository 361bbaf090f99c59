/*
 * Locks this level-pack button on start unless six PlayerPrefs unlock keys all equal 1. A locked
 * button is faded to alpha 0.8, stops taking clicks and shows its child 6.
 */
using UnityEngine;

public class LevelPackScript : MonoBehaviour {
	public int Number=1;
    // Use this for initialization
    void Start()
    {
        // The keys run from (Number-1)*6-4 to (Number-1)*6+1. For Number 3 that is level8 through
        // level13.
        string level1 = "level" + ((Number-1)*6-4).ToString();
        string level2 = "level" + ((Number - 1) * 6 - 3).ToString();
        string level3 = "level" + ((Number - 1) * 6 - 2).ToString();
        string level4 = "level" + ((Number - 1) * 6 - 1).ToString();
        string level5 = "level" + ((Number - 1) * 6).ToString();
        string level6 = "level" + ((Number - 1) * 6 +1).ToString();
        if (PlayerPrefs.GetInt(level1) != 1 | PlayerPrefs.GetInt(level2) != 1 | PlayerPrefs.GetInt(level3) != 1 | 
            PlayerPrefs.GetInt(level4) != 1 | PlayerPrefs.GetInt(level5) != 1 | PlayerPrefs.GetInt(level6) != 1)
        {
            GetComponent<CanvasGroup>().alpha = 0.8f;
            GetComponent<CanvasGroup>().blocksRaycasts = false;
            transform.GetChild(6).gameObject.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update () {
		
	}
}
