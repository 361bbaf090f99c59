/*
 * On click, hides the banner through AdmobVNTIS and sends a confirmation message.
 */
using UnityEngine;

public class clickToHideBanner : MonoBehaviour {

	void OnMouseDown()
    {
        AdmobVNTIS._hideBanner();
        Toast.showText("You've just clicked hideBanner", Toast.LENGTH_SHORT);
    }
}
