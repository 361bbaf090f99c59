using UnityEngine;

/// <summary>
/// Bonus box that unlocks a bonus level and changes to its opened material.
/// </summary>
public class RandomLevelBox : MonoBehaviour {
	public Material mat; //открытый материал коробки
	public int BonusLevelNumber =19;
	// Use this for initialization
	void Start () {
	}
	void OnTriggerEnter(Collider pl){ //вызов метода при взаимодействии
        if (pl.CompareTag("Player")) //есть ли взаимдойствие именно с именем игрока
        {
        	GetComponent<AudioSource>().Play();
            GameClass.GetRandomBox = true;
            transform.GetChild(1).GetComponent<MeshRenderer>().material = mat; // меняет материал
            GetComponent<SphereCollider>().enabled =false; //выключает звуковую сферу
            // Uses a different "open_level" key from the "level" completion keys.
            string level = "open_level" + BonusLevelNumber.ToString(); // открывает новый уровень
            PlayerPrefs.SetInt(level, 1);
            // Canvas child 11 is expected to be the "level unlocked" panel.
            GameObject.Find("GameCanvas").transform.GetChild(11).gameObject.SetActive(true); //включает плашку "уровень открыт"
        }
    }
}
