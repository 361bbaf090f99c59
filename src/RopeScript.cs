using UnityEngine;

/// <summary>
/// Rope made of segments 1 to 4, all found by name in the scene.
/// </summary>
public class RopeScript : MonoBehaviour {
    public Material Mat;
    bool cut =false;
    //материал веревки при перерезании;

    public void CutRope()
    {
        cut = true;
        // Segment4 is destroyed and the SpringJoints on segments 1 to 3 are removed, so the
        // remaining pieces fall loose; they are renamed so a later rope finds only its own.
        Destroy(GameObject.Find("segment4"));
        GameObject.Find("segment1").GetComponent<Renderer>().material = Mat;
        GameObject.Find("segment2").GetComponent<Renderer>().material = Mat;
        GameObject.Find("segment3").GetComponent<Renderer>().material = Mat;
        GameObject.Find("Player").GetComponent<RopeControll>().onrope = false;
        Destroy( GameObject.Find("segment1").GetComponent<SpringJoint>());
        Destroy( GameObject.Find("segment2").GetComponent<SpringJoint>());
        Destroy( GameObject.Find("segment3").GetComponent<SpringJoint>());
        GameObject.Find("segment1").name = "cut segment";
        GameObject.Find("segment2").name = "cut segment";
        GameObject.Find("segment3").name = "cut segment";
       
    }

    // Update is called once per frame
    void Update () {
	}
    /// <summary>
    /// Destroys all segments and the rope root, then marks the player as off the rope.
    /// </summary>
    public void CleanScene(){
    	Destroy(GameObject.Find("segment1"));
            Destroy(GameObject.Find("segment2"));
            Destroy(GameObject.Find("segment3"));
            Destroy(GameObject.Find("segment4"));
            Destroy(GameObject.Find("rope2.0(Clone)"));
    	GameObject.Find("Player").GetComponent<RopeControll>().onrope = false;
    }
}
