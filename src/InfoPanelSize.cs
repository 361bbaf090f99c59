using UnityEngine;

public class InfoPanelSize : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Screens 600 pixels tall or less get the info panel drawn at 40% scale.
		if(Screen.height<=600){
			gameObject.transform.localScale=new Vector3(0.4f,0.4f,0.4f);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
