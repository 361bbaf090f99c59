using UnityEngine;

public class VolumeControl : MonoBehaviour {
	// Use this for initialization
	void Start () 
	{
		// Reads the shared volume once at start; later changes reach this source only after a
		// reload.
		GetComponent<AudioSource> ().volume = GameClass.SoundVolume;
	}
}
