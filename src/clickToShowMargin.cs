/*
 * On click, applies margins of 0.3 and 0.3 to the AdmobVNTIS instance, if one exists, and sends a
 * message.
 */
using UnityEngine;

public class clickToShowMargin : MonoBehaviour {

	void OnMouseDown()
    {
        AdmobVNTIS admobVNTIS = AdmobVNTIS._get(); 
        if (admobVNTIS != null) { 
            admobVNTIS.setMargins(0.3f,0.3f);
            Toast.showText("You've just clicked margin", Toast.LENGTH_SHORT);
        }
    }

}
