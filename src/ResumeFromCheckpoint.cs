/*
 * Respawn button shown after death. On release it hides canvas child 9 and moves the player to
 * Spawn. It turns physics and rendering back on, re-enables the player's child 2 and relaunches
 * the player. It then snaps the camera onto the player and clears BlockRope and KilledPlayer.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResumeFromCheckpoint : MonoBehaviour {
	GameObject pl;
    // Use this for initialization
    void Start()
    {
        // The player is cached here, so Start must run before OnUp is clicked.
        pl = GameObject.Find("Player");
    }

    // Update is called once per frame
    void Update()
    {
    }
    public void OnUp()
    {
        GameObject.Find("GameCanvas").transform.GetChild(9).gameObject.SetActive(false); //изменения в игре после смерти
        pl.transform.position = GameObject.Find("Spawn").transform.position;
        pl.GetComponent<Rigidbody>().isKinematic =false;
        pl.GetComponent<MeshRenderer>().enabled=true;
        // Launches backward along (1,0.5,0). With StartForcePower 10 the impulse is (-10,-5,0).
        pl.GetComponent<Rigidbody>().AddForce(new Vector3(1,0.5f,0)*(-pl.GetComponent<RopeControll>().StartForcePower),ForceMode.Impulse);
        pl.transform.GetChild(2).gameObject.SetActive(true);
        // The camera sits ViewDistance behind the player on z.
        GameObject.Find("CameraController").transform.position = new Vector3(pl.transform.position.x,pl.transform.position.y,-GameObject.Find("CameraController").GetComponent<CameraScript>().ViewDistance);
        GameClass.BlockRope=false;
        GameClass.KilledPlayer=false;
    }

    private void OnDown()
    {
    }
}
