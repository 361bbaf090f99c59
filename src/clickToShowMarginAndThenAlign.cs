/*
 * On click, if the AdmobVNTIS instance exists, sets margins of 0.1 and 0.0, then one
 * ALIGN_PARENT_BOTTOM rule, and sends a message.
 */
using UnityEngine;

public class clickToShowMarginAndThenAlign : MonoBehaviour {

	void OnMouseDown()
    {
        AdmobVNTIS admobVNTIS = AdmobVNTIS._get();
        if (admobVNTIS != null) {
            admobVNTIS.setMargins(0.1f, 0.0f);
            AdmobVNTIS.Rules[] rules = { AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM };
            // The second argument equals the rules array length.
            admobVNTIS.setRules(rules, 1);
            Toast.showText("You've just clicked margin&align", Toast.LENGTH_SHORT);
        }
    }

}
