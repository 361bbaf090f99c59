/*
 * Shows the current GameClass.LevelPlaying as a text label when the scene starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelLabel : MonoBehaviour {
    // Use this for initialization
    void Start()
    {
        GetComponent<Text>().text = "level " + GameClass.LevelPlaying.ToString();
    }
}
