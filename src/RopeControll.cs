/*
 * Lets the player shoot a rope and swing on it. Start applies an initial impulse. Each Space press
 * or DetectTouch toggles the state. When on a rope it releases and boosts; otherwise, unless
 * GameClass.BlockRope is set, it raycasts at a speed-dependent angle and builds a rope to a
 * surface. InstallRope chains four segment joints from the Up object to the player. bufer always
 * holds the rope whose CleanScene releases it. Landing on a surface also releases the rope.
 */
using UnityEngine;

public class RopeControll : MonoBehaviour
{

    public GameObject rope;

    public int demo;

    public bool onrope;

    public GameObject bufer;

    public bool IsTouched;
    public AudioSource audiosource;

    private Rigidbody rb;
    private Ray ray;
    private RaycastHit hit;
    /// <summary>
    /// Angle in radians. Update overwrites it before every raycast.
    /// </summary>
    public float alfa = 0.7853982f;
    private GameObject elevenBone;

    public float Force1Power = 1;
    public float Force2Power = 1;
    public float StartForcePower = 1;
    public AudioClip[] clips = new AudioClip[4];


    private bool firstTime = true;

    // Use this for initialization
    void Start()
    {
        // Until the first rope is installed, bufer refers to the "_rope" object, so a release
        // before that calls its RopeScript.
        bufer = GameObject.Find("_rope");
        rb = GetComponent<Rigidbody>();

        // The impulse (1, 0.5, 0) * -StartForcePower pushes the player left and down at start.
        rb.AddForce(new Vector3(1, 0.5f, 0) * -StartForcePower, ForceMode.Impulse);
    }

    // Update is called once per frame
    void Update()
    {

        // IsTouched is cleared at the end of this block, so each touch acts once, like a key
        // press.
        if (Input.GetKeyDown(KeyCode.Space) || IsTouched)
        {
            Vector3 forc;
            if (onrope)
            {
                bufer.GetComponent<RopeScript>().CleanScene();

                // The release boost triples the vertical velocity and drops z. Velocity (6, 2, 0)
                // gives the impulse (6, 6, 0) * Force2Power.
                forc = new Vector3(rb.velocity.x, rb.velocity.y * 3, 0f);
                rb.AddForce(forc * Force2Power, ForceMode.Impulse);
                onrope = false;
            }
            else
            if(GameClass.BlockRope == false){
                // The player's SpringJoint is added on the first attach attempt and reused for
                // every later rope.
                if (firstTime)
                {
                    gameObject.AddComponent<SpringJoint>();
                    firstTime = false;
                }
                {
                    // Maps horizontal speed to an angle in degrees, divided by 57.296 degrees per
                    // radian. At speed 8 or more the angle is -40°, at 3 or less it is -55°.
                    // Between those the formula is -55 + 3·vx, so vx 4 gives -43°.
                    if (rb.velocity.x >= 8)
                    {
                        alfa = -40 / 57.296f;
                    }
                    else
                        if (rb.velocity.x <= 3)
                    {
                        alfa = -55 / 57.296f;
                    }
                    else
                    {
                        alfa = (-55 + rb.velocity.x / 5 * 15) / 57.296f;
                    }
                }
                // Only cos(alfa) enters the direction, so the ray always points up and forward
                // (+x). At -55° it is (0.574, 1, 0).
                ray = new Ray(transform.position, new Vector3(Mathf.Cos(alfa), 1, 0));

                if (Physics.Raycast(ray, out hit) && hit.collider.CompareTag("surface"))
                {
                    float x1 = transform.position.x;
                    float y1 = transform.position.y;
                    float y2 = hit.point.y;

                    // l is the rope length along the tilted line. A vertical gap of 5 at -55°
                    // gives 5 / 0.574 ≈ 8.7.
                    float l = Mathf.Abs(y2 - y1) / Mathf.Cos(alfa);

                    // (x, y) is half the offset to the hit along the rope line, which puts the
                    // rope's midpoint between the player and the hit height. For l 8.7 at -55°, x
                    // ≈ 8.7·0.819/2 ≈ 3.56 and y = 2.5.
                    float x = l * Mathf.Sin(-alfa) / 2f;
                    float y = Mathf.Abs(y2 - y1) / 2f;


                    Vector3 pos = new Vector3(x1 + x, y1 + y, 0);
                    Quaternion rot = Quaternion.Euler(0, 0, alfa * 57.296f);
                    gameObject.GetComponent<SphereCollider>().enabled = false;
                    InstallRope(pos, rot, l);
                    GetComponent<SpringJoint>().anchor = Vector3.zero;
                    // Attaching the player to segment4 closes the chain Up → segment1 → … →
                    // segment4 → player.
                    GetComponent<SpringJoint>().connectedBody = GameObject.Find("segment4").GetComponent<Rigidbody>();
                    GetComponent<SpringJoint>().spring = 10000;
                    GetComponent<SphereCollider>().enabled = true;
                    onrope = true;
                }

                {
                    // A swing sound plays on every attach attempt, even when the ray misses a
                    // surface.
                    int rnd = Random.Range(0, clips.Length);
                    audiosource.clip = clips[rnd];
                    audiosource.Play();
                }
            }
           


            IsTouched = false;
        }
    }

    public void DetectTouch()
    {
        IsTouched = true;
    }
    /// <summary>
    /// Instantiates the rope stretched to length l, records it in bufer for the next release, and
    /// links the segments by spring joints.
    /// </summary>
    void InstallRope(Vector3 pos, Quaternion rot, float l)
    {
        

        GameObject c = (GameObject)Instantiate(rope, pos, rot);
        c.transform.localScale = new Vector3(1f, l, 1f);
        bufer = c;
        // After detaching, the segments sit at the scene root, which is how the name lookups below
        // reach them.
        c.transform.DetachChildren();

        GameObject.Find("segment1").AddComponent<SpringJoint>();
        GameObject.Find("segment1").GetComponent<SpringJoint>().connectedBody = GameObject.Find("Up").GetComponent<Rigidbody>();
        GameObject.Find("segment1").GetComponent<SpringJoint>().spring = 10000;

        GameObject.Find("segment2").AddComponent<SpringJoint>();
        GameObject.Find("segment2").GetComponent<SpringJoint>().spring = 10000;
        GameObject.Find("segment2").GetComponent<SpringJoint>().connectedBody = GameObject.Find("segment1").GetComponent<Rigidbody>();

        GameObject.Find("segment3").AddComponent<SpringJoint>();
        GameObject.Find("segment3").GetComponent<SpringJoint>().spring = 10000;
        GameObject.Find("segment3").GetComponent<SpringJoint>().connectedBody = GameObject.Find("segment2").GetComponent<Rigidbody>();

        GameObject.Find("segment4").AddComponent<SpringJoint>();
        GameObject.Find("segment4").GetComponent<SpringJoint>().spring = 10000;
        GameObject.Find("segment4").GetComponent<SpringJoint>().connectedBody = GameObject.Find("segment3").GetComponent<Rigidbody>();


        GameObject.Find("GameCanvas").transform.GetChild(0).GetComponent<JumpButtonScript>().times = 0;
        GameObject.Find("GameCanvas").transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().sprite = GameObject.Find("GameCanvas").transform.GetChild(0).GetComponent<JumpButtonScript>().NormalButton;
    }

    private void OnCollisionEnter(Collision surface)
    {
        // Hitting a surface-tagged collider while swinging drops the rope.
        if (surface.collider.CompareTag("surface") && onrope)
        {
            bufer.GetComponent<RopeScript>().CleanScene();
            onrope = false;

        }
        // Any collision other than with the Up object resets the jump button's counter and sprite.
        if (surface.gameObject.name != "Up")
        {
            GameObject.Find("GameCanvas").transform.GetChild(0).GetComponent<JumpButtonScript>().times = 0;
            GameObject.Find("GameCanvas").transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().sprite = GameObject.Find("GameCanvas").transform.GetChild(0).GetComponent<JumpButtonScript>().NormalButton;
        }
    }
}
