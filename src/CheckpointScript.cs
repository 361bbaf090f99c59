/*
 * When an object tagged Player enters, moves the Spawn object here, plays a sound, swaps the first
 * child's material, and disables the collider so this runs once.
 */
using UnityEngine;

public class CheckpointScript : MonoBehaviour {
    public Material mat;
	// Use this for initialization
	void Start () {
	   
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

    void OnTriggerEnter(Collider pl)
    {
        if (pl.CompareTag("Player"))
        {
            GameObject.Find("Spawn").transform.position = transform.position;
            GetComponent<AudioSource>().Play();
            transform.GetChild(0).GetComponent<MeshRenderer>().material = mat;
            GetComponent<CapsuleCollider>().enabled = false;
        }
    }
}
