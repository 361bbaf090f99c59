using UnityEngine;

public class NoteTrigger : MonoBehaviour {
    public GameObject sprite;
    public bool active = true;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter(Collider pl)
    {

        if(pl.CompareTag("Player"))
        {
            // Shows or hides per the active flag; leaving the area changes nothing.
            sprite.SetActive(active);
        }
    }
}
