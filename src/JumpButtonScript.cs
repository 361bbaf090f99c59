/*
 * On Jump, the player is detached from any rope or sticky plate, its vertical velocity is cleared
 * and an upward impulse is applied, with a random clip and particles. Update stops particle
 * emission after ParticlesTime seconds and hides the particles two seconds later. Jumps are
 * accepted only while times is at most 1.
 */
using UnityEngine;

public class JumpButtonScript : MonoBehaviour {
	public int times;
	public Sprite GreyButton;
	public Sprite NormalButton;
	public float JumpPower = 0.001f;
	public float ParticlesTime = 1;
	public GameObject particles;
	public AudioSource src;

	float timer;
	bool jump;
	public AudioClip[] clips = new AudioClip[4]; 
	GameObject player;

	// Use this for initialization
	void Start ()
	{
		player = GameObject.Find ("Player");
		particles = player.transform.GetChild (3).gameObject;
		src = GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (jump == true) 
		{
			timer += Time.deltaTime;
			// Example: with ParticlesTime 1, emission stops at 1 s and the particles hide at 3 s.
			if (timer >= (ParticlesTime + 2))
			{
				particles.SetActive(false);
				timer = 0;
				jump = false;
			}
			if(timer >= ParticlesTime)
			particles.GetComponent<ParticleSystem>().emissionRate = 0;

		}
	}

	public void Jump()
	{
		if (times <= 1) 
		{
			if (player.GetComponent<RopeControll> ().onrope)
			{
				GameObject.Find("rope2.0(Clone)").GetComponent<RopeScript> ().CleanScene ();
				player.GetComponent<RopeControll> ().onrope = false;
			}

			if (GameClass.isStiked) 
			{
				GameClass.StikyPlate.Disconnect();
			}

			jump = true;
			particles.SetActive (true);
			particles.GetComponent<ParticleSystem> ().emissionRate = 50;

			timer = 0;
			// Zeroing y and z velocity gives every jump the same height, however fast the player
			// was falling.
			player.GetComponent<Rigidbody> ().velocity = new Vector3 (
				player.GetComponent<Rigidbody> ().velocity.x, 0, 0);
			player.GetComponent<Rigidbody> ().AddForce (Vector3.up * JumpPower, ForceMode.Impulse);

			int ind = Random.Range(0,clips.Length);
			src.clip = clips[ind];
			src.Play ();
			times += 1;

			// After the second jump the button shows the grey sprite.
			if (times > 1)
				transform.GetComponent<UnityEngine.UI.Image>().sprite = GreyButton;
		}
	}
}
