using UnityEngine;

//триггер к большой пиле
public class SawScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	 void OnTriggerEnter(Collider pl){
        if (pl.CompareTag("Player"))
        {
            // Any player contact kills the player immediately.
            pl.GetComponent<Player>().KillPlayer();
        }
    }
}
