/*
 * Handles the player's sounds, startup and death. Start clears the killed flag, creates the sound
 * controller once, and applies timeScale. KillPlayer releases any rope, freezes and hides the
 * body, and scatters debris. It also switches the game canvas children and plays the kill clip. It
 * counts deaths toward an interstitial and resets the jump button through JumpButtonScript on the
 * canvas's first child. Collisions pick a random metal or wood clip from the collider's material
 * name.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    public GameObject soundController;

    public AudioClip kill;
    public GameObject Crushed;
    private AudioSource sr;

    public AudioClip[] metal = new AudioClip[3];
    public AudioClip[] wood = new AudioClip[3];

    public float timeScale = 1f;

    // Use this for initialization
    void Start()
    {
        GameClass.KilledPlayer = false;
        sr = GetComponent<AudioSource>();

        // GameClass.SoundtrackCreated stays true once set, so a later Player start skips creating
        // another sound controller.
        if (GameClass.SoundtrackCreated == false)
        {

            Instantiate(soundController, new Vector3(1000, 1000, 1000), Quaternion.identity);
            GameClass.SoundtrackCreated = true;
        }
        Time.timeScale = timeScale;
    }

    public void KillPlayer()
    {
        if (GetComponent<RopeControll>().onrope)
        {
            GameObject.Find("rope2.0(Clone)").GetComponent<RopeScript>().CleanScene();
            GetComponent<RopeControll>().onrope = false;
        }

        // The velocity is read before it is zeroed so the debris can inherit the player's motion.
        Vector3 vel = GetComponent<Rigidbody>().velocity;
        GetComponent<Rigidbody>().velocity = Vector3.zero;
        GetComponent<Rigidbody>().isKinematic = true;
        transform.position = new Vector3(transform.position.x, transform.position.y, 10);

        GetComponent<MeshRenderer>().enabled = false;
        transform.GetChild(2).gameObject.SetActive(false);

        // Spawns three debris pieces within 0.5 units of the player on z 0. Each piece starts at
        // the saved velocity plus up to 0.5 random offset per axis.
        for (int i = 0; i < 3; i++)
        {
            Vector3 pos1 = new Vector3(transform.position.x + Random.Range(-0.5f, 0.5f), transform.position.y + Random.Range(-0.5f, 0.5f), 0);
            GameObject c = (GameObject)Instantiate(Crushed, pos1, Quaternion.identity);

            Vector3 vel2 = new Vector3(vel.x + Random.Range(-0.5f, 0.5f), vel.y + Random.Range(-0.5f, 0.5f), vel.z + Random.Range(-0.5f, 0.5f));
            c.GetComponent<Rigidbody>().velocity = vel2;
        }
        GameClass.BlockRope = false;
        GameClass.KilledPlayer = true;
        GameObject.Find("GameCanvas").transform.GetChild(9).gameObject.SetActive(true);
        GameObject.Find("GameCanvas").transform.GetChild(2).gameObject.SetActive(false);
        GameObject.Find("GameCanvas").transform.GetChild(0).gameObject.SetActive(false);
        GameObject.Find("GameCanvas").transform.GetChild(1).gameObject.SetActive(false);
        sr.clip = kill;
        sr.Play();

        // Counts deaths. The interstitial shows only when the count equals AdTimesAmount, and the
        // count then restarts. An amount of 3 shows it on every third death.
        GameClass.AdTimes++;

        if (GameClass.AdTimes == GameClass.AdTimesAmount)
        {
            AdmobVNTIS_Interstitial._showInterstitialImmediately();
            GameClass.AdTimes = 0;
        }

        // Resets the jump button's counter and restores its normal sprite.
        GameObject.Find("GameCanvas").transform.GetChild(0).GetComponent<JumpButtonScript>().times = 0;
        GameObject.Find("GameCanvas").transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().sprite = GameObject.Find("GameCanvas").transform.GetChild(0).GetComponent<JumpButtonScript>().NormalButton;
    }

    void OnCollisionEnter(Collision col)
    {
        // Reading collider.material gives an instanced physics material, which Unity names with an
        // " (Instance)" suffix, so the comparisons include that suffix.
        if (col.collider.material.name == "Platform (Instance)")
        {
            int rnd = Random.Range(0, metal.Length);
            sr.clip = metal[rnd];
            sr.Play();
        }

        if (col.collider.material.name == "up (Instance)" || col.collider.material.name == "level (Instance)")
        {
            int rnd = Random.Range(0, wood.Length);
            sr.clip = wood[rnd];
            sr.Play();
        }
    }
}
