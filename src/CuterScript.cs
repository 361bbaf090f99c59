/*
 * When an object tagged rope enters the trigger, clears the rope clone found by name, marks the
 * Player as off the rope and plays this object's sound.
 */
using UnityEngine;

public class CuterScript : MonoBehaviour {

    private AudioSource audiosrc;

	// Use this for initialization
	void Start () {

        audiosrc = GetComponent<AudioSource>();
	}

    void OnTriggerEnter(Collider rope)
    {
        if(rope.CompareTag("rope"))
        {
            GameObject.Find("rope2.0(Clone)").GetComponent<RopeScript>().CleanScene();
            GameObject.Find("Player").GetComponent<RopeControll>().onrope = false;
            audiosrc.Play();
        }
    }
}
