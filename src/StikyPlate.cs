/*
 * Sticks the player to the plate when it lands from above and makes its rigidbody kinematic. The
 * recorded offset lets Update move the player along with the plate, and Disconnect releases it.
 * Only the plate stored in GameClass drags the player.
 */
using UnityEngine;


public class StikyPlate : MonoBehaviour {

	public bool doubleSide;
	GameObject player;
	float deltax;
	float deltay;



	void Update()
	{
		if (GameClass.isStiked && GameClass.StikyPlate == this) 
		{
			if (doubleSide == false) 
			{
				// Single-sided plates follow the player only on x, leaving its y unchanged.
				player.transform.position = new Vector3 (gameObject.transform.position.x - deltax, player.transform.position.y, 0);
			} 
			else 
			{
				player.transform.position = new Vector3 (gameObject.transform.position.x - deltax, gameObject.transform.position.y - deltay, 0);	
			}
		}
	}

	void OnCollisionEnter(Collision pl)
	{
		// The player's centre must be more than 0.5 units above the plate's centre.
		if (pl.gameObject.CompareTag("Player") & pl.gameObject.transform.position.y - transform.position.y > 0.5) 
		{
			GameClass.BlockRope = true;
			GameClass.isStiked = true;
			GameClass.StikyPlate = this;
			player = pl.gameObject;
			player.GetComponent<Rigidbody> ().isKinematic = true;
			deltax = gameObject.transform.position.x - player.transform.position.x;
			deltay = gameObject.transform.position.y - player.transform.position.y;
		}
	}

	public void Disconnect()
	{
		player.GetComponent<Rigidbody>().isKinematic = false;
		GameClass.isStiked = false;
		GameClass.StikyPlate = null;
		GameClass.BlockRope = false;
		player.transform.position = new Vector3 (player.transform.position.x, player.transform.position.y + 0.1f, 0);
	}

}
