/*
 * Pause-resume button. It restores Time.timeScale from the Player's stored timeScale, hides the
 * pause panel, and leaves the rope blocked only while the player is stuck.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResumeScript : MonoBehaviour {
    public GameObject panel;
    Player playerScript;
    // Use this for initialization
    void Start () {
        playerScript = GameObject.Find("Player").GetComponent<Player>();
    }
	
	public void OnUp()
    {
        Time.timeScale = playerScript.timeScale;
        panel.SetActive(false);
        GameClass.BlockRope=GameClass.isStiked;
    }

    public void OnDown()
    {
    }
}
