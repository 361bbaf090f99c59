/*
 * On click, shows the banner through AdmobVNTIS and sends a confirmation message.
 */
using UnityEngine;

public class clickToShowBanner : MonoBehaviour {

	void OnMouseDown()
    {
        AdmobVNTIS._showBanner();
        Toast.showText("You've just clicked showBanner", Toast.LENGTH_SHORT);
    }
}
