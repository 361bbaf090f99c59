using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Progress bar showing how far the player is along x from Spawn to the Door.
/// </summary>
public class ProgressSlide : MonoBehaviour {
    float begin,line;
    Transform pl;

    // Use this for initialization
    void Start () {
        // Bar is 15 units wider than the screen and 40 tall.
        GetComponent<RectTransform>().sizeDelta = new Vector2(Screen.width+15, 40);         //передвижение и изменение размера слайдера
        GetComponent<RectTransform>().anchoredPosition = new Vector2(0 ,0);

        pl = GameObject.Find("Player").transform;

        begin = GameObject.Find("Spawn").transform.position.x; //координаты старта и финиша
        // The end point is one unit before the door; if Spawn is at 0 and the Door at 51, line is
        // 50.
        line = GameObject.Find("Door").transform.position.x-1-begin;
	}        
	
	// Update is called once per frame
	void Update () {
        //настройка слайдера на расстояние до двери до игрока
        if ((pl.position.x-begin) / line > 0){
            // At x = 25 with line 50 the bar shows 0.5; a line of 0 divides by zero.
            gameObject.GetComponent<Slider>().value = Mathf.Abs((pl.position.x - begin) / line);
        }
        else{
            gameObject.GetComponent<Slider>().value = 0;
            }
	}
}
