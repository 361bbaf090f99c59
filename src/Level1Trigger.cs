using UnityEngine;

public class Level1Trigger : MonoBehaviour {
	public GameObject Image;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Every time the player enters, the image is toggled between hidden and shown; only an alpha
	/// of exactly 0 counts as hidden.
	/// </summary>
	void OnTriggerEnter(Collider pl){
        if (pl.CompareTag("Player"))
        {
        	if (Image.GetComponent<CanvasGroup>().alpha ==0){
        		Image.GetComponent<CanvasGroup>().alpha = 1;	
        	}
        	else{
        		Image.GetComponent<CanvasGroup>().alpha = 0;
        	}
        }
    }
}
