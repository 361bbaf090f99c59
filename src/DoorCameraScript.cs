/*
 * Trigger that, while the player is inside it, sets the "door" bool on the Animator of
 * CameraController's first child and sets GameClass.BlockRope. When the player leaves, it clears
 * both.
 */
using UnityEngine;

public class DoorCameraScript : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider pl)
    {
        if (pl.CompareTag("Player"))
        {
            GameObject.Find("CameraController").transform.GetChild(0).GetComponent<Animator>().SetBool("door", true);
            GameClass.BlockRope = true;
        }
    }
    void OnTriggerExit(Collider pl)
    {
        if (pl.CompareTag("Player"))
        {
            GameObject.Find("CameraController").transform.GetChild(0).GetComponent<Animator>().SetBool("door", false);
            GameClass.BlockRope = false;
        }
    }
}
