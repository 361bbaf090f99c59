using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the count of frames rendered in roughly the last second of real frame time.
/// </summary>
public class FPS : MonoBehaviour {

	float timer;
	int fps;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		fps++;
		timer+=Time.deltaTime;
		if(timer>=1){
			// Timer is reset to 0 instead of having 1 subtracted, so any overshoot is dropped.
			timer=0;
			gameObject.GetComponent<Text>().text = "FPS: " +fps.ToString();
			fps=0;
		}

	}
}
