/*
 * Bounce pad. On player contact it drops any active rope, zeroes the player's velocity, applies an
 * impulse away from its centre and plays its sound.
 */
using UnityEngine;

public class JumpWheelScript : MonoBehaviour {
	private AudioSource src;
	public float ForcePower =1;
    // Use this for initialization
    void Start () {
	  	src = GetComponent<AudioSource>();
    }

    void OnTriggerEnter(Collider pl)
    {
        if (pl.CompareTag("Player")){
        	if (pl.GetComponent<RopeControll>().onrope){
        		GameObject.Find("rope2.0(Clone)").GetComponent<RopeScript>().CleanScene();
        		pl.GetComponent<RopeControll>().onrope =false;
        	}
        	// The impulse grows with distance from the centre. A player 2 right and 1 above, with
        	// ForcePower 1, gets an impulse of (2,1,0).
        	float x = pl.transform.position.x-transform.position.x;
        	float y = pl.transform.position.y-transform.position.y;
        	pl.GetComponent<Rigidbody>().velocity =Vector3.zero;
        	pl.GetComponent<Rigidbody>().AddForce(new Vector3(x,y,0)*ForcePower,ForceMode.Impulse);
        	src.Play();
        }
    }
}
