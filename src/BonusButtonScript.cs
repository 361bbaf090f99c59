/*
 * Switches a level-select menu between regular and bonus level sets on each click, with
 * isBonusOpen as its only state. Opening the bonus set relabels this button's first child, sets
 * the pack heading, swaps which panel is active and hides the paging buttons. Closing reverses
 * each step.
 */
using UnityEngine;

public class BonusButtonScript : MonoBehaviour {
    public bool isBonusOpen = false;

    public GameObject regular;
    public GameObject bonus;

    public UnityEngine.UI.Text levelpackText;

    public GameObject nextButton;
    public GameObject previewButton;

    public void OnClick()
    {
        if (!isBonusOpen)
        {
            transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = "Regular levels";
            levelpackText.text = "BONUSPACK";
            bonus.SetActive(true);
            regular.SetActive(false);
            isBonusOpen = true;

            nextButton.SetActive(false);
            previewButton.SetActive(false);
        }
        else
        {
            transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = "Bonus levels";
            // The heading adds one to the LevelPanel's isOpened value on the Canvas's third child,
            // so a value of 0 shows "LEVELPACK 1".
            levelpackText.text = "LEVELPACK " + (GameObject.Find("Canvas").transform.GetChild(2).GetComponent<LevelPanel>().isOpened + 1);
            bonus.SetActive(false);
            regular.SetActive(true);
            isBonusOpen = false;

            nextButton.SetActive(true);
            previewButton.SetActive(true);
        }
    }
}
