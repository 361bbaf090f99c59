/*
 * On click, if the AdmobVNTIS instance exists, applies two rules, left-aligned and vertically
 * centred, and sends a message.
 */
using UnityEngine;

public class clickToShowRules : MonoBehaviour {

	void OnMouseDown()
    {
        AdmobVNTIS admobVNTIS = AdmobVNTIS._get();
        if (admobVNTIS != null)
        {
            AdmobVNTIS.Rules[] rules = { AdmobVNTIS.Rules.ALIGN_PARENT_LEFT, AdmobVNTIS.Rules.CENTER_VERTICAL };
            // The second argument equals the rules array length.
            admobVNTIS.setRules(rules, 2);
            Toast.showText("You've just clicked rules", Toast.LENGTH_SHORT);
        }
    }

}
