/*
 * Scales this UI element once on start by screen height, in three steps. A height up to minRes
 * gives minScale, up to medRes gives medScale, and anything taller gives maxScale. Example: 480
 * pixels gives 0.7.
 */
using UnityEngine;

public class PlayPanelSize : MonoBehaviour {
	public int minRes=350;
    public int medRes = 600;
    public float minScale = 0.5f;
    public float medScale = 0.7f;
	public float maxScale = 1f;
	// Use this for initialization
	void Start () {
        Vector3 scale;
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
