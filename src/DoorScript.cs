/*
 * Level exit. When the player enters the trigger, it stops the player, makes the body kinematic,
 * runs CompleteLevel, hides canvas child 7, plays the door sound and moves the player to z -100,
 * out of the play plane. CompleteLevel marks the level done, shows the end panel and hides canvas
 * children 0 to 2. It also counts toward an interstitial ad and saves the PlayerPrefs key that
 * unlocks the next level. On every sixth level it dims the panel's first child and clears
 * AllowNext unless all of the five preceding unlock keys are set.
 */
using UnityEngine;
using UnityEngine.UI;

public class DoorScript : MonoBehaviour
{
    public GameObject Panel;
    public bool AllowNext = true;
    private AudioSource sr;
    // Use this for initialization
    void Start()
    {
        Panel = GameObject.Find("GameCanvas").transform.GetChild(5).gameObject;
        sr = gameObject.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider pl)
    {
        if (pl.CompareTag("Player"))
        {
            pl.GetComponent<Rigidbody>().velocity = Vector3.zero;
            pl.GetComponent<Rigidbody>().isKinematic = true;
            CompleteLevel();
            GameObject.Find("GameCanvas").transform.GetChild(7).gameObject.SetActive(false);
            sr.Play();
            pl.transform.position = new Vector3(pl.transform.position.x, pl.transform.position.y, -100);  //удаление игрока со сцены
            GameClass.BlockRope = false;
        }
    }
    public void CompleteLevel()
    {
        // GameClass.LevelPlaying is used directly as the index, so it must lie in 0 to 24 for the
        // 25-element array.
        GameClass.CompletedLevels[GameClass.LevelPlaying] = true;
        Panel.SetActive(true);

        //слещующий уровень
        if (GameClass.LevelPlaying % 6 == 0)
        {
            string level1 = "level" + (GameClass.LevelPlaying-4).ToString();
            string level2 = "level" + (GameClass.LevelPlaying-3).ToString();
            string level3 = "level" + (GameClass.LevelPlaying-2).ToString();
            string level4 = "level" + (GameClass.LevelPlaying-1).ToString();
            string level5 = "level" + GameClass.LevelPlaying.ToString();
            // The single | reads all five keys. Any key not equal to 1, including a missing key
            // that reads 0, blocks the next pack. Example: LevelPlaying 12 checks level8 through
            // level12.
            if (PlayerPrefs.GetInt(level1) != 1 | PlayerPrefs.GetInt(level2) != 1 | PlayerPrefs.GetInt(level3) != 1 | 
                PlayerPrefs.GetInt(level4) != 1 | PlayerPrefs.GetInt(level5) != 1)
            {
                Panel.transform.GetChild(0).GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.67f);
                AllowNext = false;
            }
        }
        GameObject.Find("GameCanvas").transform.GetChild(0).gameObject.SetActive(false);
        GameObject.Find("GameCanvas").transform.GetChild(1).gameObject.SetActive(false);
        GameObject.Find("GameCanvas").transform.GetChild(2).gameObject.SetActive(false);
        GameClass.AdTimes++;
        // With AdTimesAmount 14, an interstitial appears on every 14th completion, and the counter
        // then restarts at 0.
        if (GameClass.AdTimes == GameClass.AdTimesAmount)
        {
            GameClass.AdTimes = 0;
            AdmobVNTIS_Interstitial._showInterstitialImmediately();
        }
        // Unlocks the following level. Example: LevelPlaying 5 stores level6 = 1.
        string level = "level" + (GameClass.LevelPlaying + 1).ToString();
        PlayerPrefs.SetInt(level, 1);
    }
}
