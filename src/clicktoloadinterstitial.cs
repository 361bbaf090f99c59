/*
 * At start, if the interstitial instance exists, subscribes a handler that sends a long message
 * when the ad opens. Clicking this object shows the interstitial immediately.
 */
using UnityEngine;

public class clicktoloadinterstitial : MonoBehaviour {

	void Start()
    {
        AdmobVNTIS_Interstitial admobIS = AdmobVNTIS_Interstitial._get();
        if(admobIS != null)
        {
            admobIS.OnAdOpened += callThisMethodWhenAdOpened;   //replace callThisMethodWhenAdOpened with your callback
        }
    }

    void OnMouseDown()
    {
        AdmobVNTIS_Interstitial._showInterstitialImmediately();
    }

    void callThisMethodWhenAdOpened()
    {
        Toast.showText("this text show when AdOpened", Toast.LENGTH_LONG);
    }
}
