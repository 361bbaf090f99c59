using UnityEngine;

/// <summary>
/// Persistent music player that picks a random track whenever the current one finishes.
/// </summary>
public class SoundtrackControll : MonoBehaviour {
    public AudioSource sr;
    public AudioClip[] mas = new AudioClip[3];
    int numb;
    int bufer=-1;

    // Use this for initialization
    void Start () {
        sr = GetComponent<AudioSource>();
        // Kept across scene loads; GameClass.SoundtrackCreated can be used to avoid making
        // duplicates.
        DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		if (!sr.isPlaying){
			do{
		    numb = Random.Range(0,mas.Length);  //выбор нового звука
			}while(numb == bufer && mas.Length > 1);
		    bufer = numb;
			sr.clip = mas[numb];
			sr.Play();
		}
	}	
}
