/*
 * A level-select entry that picks its completed or uncompleted sprite from saved flags and, for a
 * bonus entry, shows it only once it is unlocked. Pressing it shows the loading panel, records the
 * chosen level in GameClass and loads that level's scene.
 */
using UnityEngine;

public class LewelWindowScript : MonoBehaviour {

    public int LevelNumber = 1;
    public bool IsCompleted;
    public bool IsBonus;

    public Sprite NotCompleteSprite;
    public Sprite CompleteSprite;
    string scene;
    GameObject loadingPanel;

    // Use this for initialization
    void Start () {
        if(IsBonus)
        {
            string key = "open_level" + LevelNumber.ToString();
            // A missing key reads as 0, so a bonus entry stays hidden until its flag is saved as
            // 1.
            if(PlayerPrefs.GetInt(key) == 1)
            {
                transform.GetChild(1).gameObject.SetActive(false);
                GetComponent<CanvasGroup>().alpha = 1;
                GetComponent<CanvasGroup>().blocksRaycasts = true;
            }
        }
        // The loading panel is the fourth child of the object named "Canvas". OnDown needs this
        // lookup to have run first.
        loadingPanel = GameObject.Find("Canvas").transform.GetChild(3).gameObject;
        // Uses the next level's key, so level 3 shows as completed when "level4" is 1.
        string key1 = "level" + (LevelNumber + 1).ToString();
        if(PlayerPrefs.GetInt(key1) == 1)
        {
            GetComponent<UnityEngine.UI.Image>().sprite = CompleteSprite;
        }
        else
        {
            GetComponent<UnityEngine.UI.Image>().sprite = NotCompleteSprite;

        }
    }
	
    public void OnUp()
    {

    }
    public void OnDown()
    {
        loadingPanel.SetActive(true);
        LoadLevel();
    }

    void LoadLevel()
    {
        // For example, LevelNumber 5 loads the scene "level5".
        scene = "level" + LevelNumber.ToString();
        GameClass.LevelPlaying = LevelNumber;
        GameClass.BlockRope = false;

        Application.LoadLevel(scene);
    }
}
