using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class SoundControll : MonoBehaviour {
	/// <summary>
	/// Clip list for this object; RequireComponent guarantees an AudioSource on it.
	/// </summary>
	public AudioClip[] clips = new AudioClip[1];

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
