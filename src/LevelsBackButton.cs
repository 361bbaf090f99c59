/*
 * Back button for the levels panel. Releasing it sets the "open" bool on the levels Animator to
 * false.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelsBackButton : MonoBehaviour {
    float timer;
    bool isClosed;

    void Update()
    {
        if (isClosed)
        {
            timer += Time.deltaTime;
            isClosed = false;
            if (timer >= 0.25)
            {
                timer = 0f;
                GameObject.Find("levels").SetActive(false);
                Debug.Log("!!!");
            }
        }
    }
    public void OnUp()
    {
        GameObject.Find("levels").GetComponent<Animator>().SetBool("open", false);

    }

    public void OnDown()
    {
    }
}
