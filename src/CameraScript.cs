/*
 * Keeps the camera at a fixed depth and horizontal offset from the player, and follows the player
 * vertically only inside a band set by the Up and Floor objects unless Fixed is set. Start caches
 * the player, computes the band and places the camera one unit above the player. Update
 * repositions the camera every frame, but only while GameClass.KilledPlayer is false and gamemode
 * is 0.
 */
using UnityEngine;

public class CameraScript : MonoBehaviour {

    public int gamemode;

    private GameObject player;
    public float maxUp;
    public float maxDown;

    public float maxdistanceX = 0.5f;
    public float leftdisplace = 2;
    public float topdisplace = 0;

    public float ViewDistance = 10f;

    public Vector3 firstPos;

    public bool Fixed = false;

	void Start () {
        firstPos = transform.position;
        player = GameObject.Find("Player");
        // maxUp is the Up object's lower edge (centre minus half its y scale) less 4. For example,
        // Up at y 20 with scale 2 gives 20 - 1 - 4 = 15. maxDown is the Floor's upper edge plus 3.
        maxUp = GameObject.Find("Up").transform.position.y - GameObject.Find("Up").transform.localScale.y / 2 - 4;
        maxDown = GameObject.Find("Floor").transform.position.y + GameObject.Find("Floor").transform.localScale.y / 2 + 3;

        transform.position = new Vector3(transform.position.x, player.transform.position.y + 1, -ViewDistance);
	}
	
	// Update is called once per frame
    void Update()
    {
        if (GameClass.KilledPlayer == false)
        {
            if (gamemode == 0)
            {
                transform.position = new Vector3(player.transform.position.x + leftdisplace, transform.position.y, -ViewDistance);
                if (!Fixed)
                {
                    // Outside the band the camera keeps its previous height, so the view stops at
                    // the bounds instead of following the player.
                    if (player.transform.position.y < maxUp & player.transform.position.y > maxDown)
                    {
                        transform.position = new Vector3(transform.position.x, player.transform.position.y + 1 + topdisplace, -ViewDistance);
                    }
                }
                else
                {
                    transform.position = new Vector3(transform.position.x, player.transform.position.y +1 + topdisplace, -ViewDistance);
                }
        }

        }
    }
}
