/*
 * Launches the player on contact along a direction fixed at start, from the panel toward its first
 * child.
 */
using UnityEngine;

public class SpringPanel : MonoBehaviour {

	AudioSource src;
	Vector3 dir;
	public float forcepower = 5f;

	// Use this for initialization
	void Start ()
	{
		src = GetComponent<AudioSource>();
		float dx, dy, dz;
		dx = transform.GetChild(0).position.x - transform.position.x;
		dy = transform.GetChild(0).position.y - transform.position.y;
		dz = transform.GetChild(0).position.z - transform.position.z;
		// Half the offset to child 0; a child 2 units above gives dir (0,1,0).
		dir = new Vector3 (dx/2, dy/2, dz/2);
	}
	
	// Update is called once per frame
	void Update () 
	{
		Debug.DrawRay (transform.position, dir);
	}

	void OnCollisionEnter(Collision pl)
	{
		if (pl.gameObject.CompareTag ("Player")) 
		{
			pl.gameObject.GetComponent<Rigidbody> ().velocity = new Vector3 (
				pl.gameObject.GetComponent<Rigidbody> ().velocity.x, 0, 0);
			// The force is scaled by forcepower times 5, so the default of 5 gives 25 times dir.
			pl.gameObject.GetComponent<Rigidbody>().AddForce (dir * forcepower*5 , ForceMode.Impulse);
			src.Play ();
		}
	}
}
