using UnityEngine;

public class BlockRope : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// While the player is inside this trigger, ropes cannot be thrown; KillPlayer also clears the
    /// flag.
    /// </summary>
    void OnTriggerEnter(Collider pl)
    { 
        if (pl.CompareTag("Player"))
        {
            GameClass.BlockRope = true;
        }
    }

    void OnTriggerExit(Collider pl)
    {
        if (pl.CompareTag("Player"))
        {
            GameClass.BlockRope = false;
        }
    }
}
