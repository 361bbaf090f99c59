/*
 * Scales the level panel once on start according to screen height, keeping z at 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelPanel : MonoBehaviour {
	/// <summary>
	/// Index into packs of the pack currently on screen. The next and previous pack buttons change
	/// it.
	/// </summary>
	public int isOpened = 0;
	public int minRes =350;
    public int medRes =600;
    public float minScale = 0.5f;
    public float medScale = 0.7f;
	public float maxScale = 1f;
	public GameObject[] packs = new GameObject[2];
	/// <summary>
	/// Slide duration in seconds that the pack buttons use to work out their speed.
	/// </summary>
	public float time = 1;
    // Use this for initialization
    void Start()
    {
        Vector3 scale;
        // The bounds are inclusive. With the default values, height 350 gives 0.5, height 480
        // gives 0.7 and height 720 gives 1.
        if (Screen.height <=minRes)
        {
            scale = new Vector3(minScale, minScale, 1);
        }
        else if (Screen.height <= medRes){
            scale = new Vector3(medScale, medScale, 1);
        }
        else
        {
            scale = new Vector3(maxScale, maxScale, 1);
        }
        GetComponent<RectTransform>().localScale = scale;
    }
    // Update is called once per frame
    void Update () {
		
	}
}
