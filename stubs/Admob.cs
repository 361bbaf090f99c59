// Stand-in for the ad plugin: no ad network. The banner, margins and rules are kept and printed, an
// interstitial is printed and raises OnAdOpened. _get() gives the plugin's component in the scene,
// or null when there is none.
using System;
using System.Linq;
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour
{
    public enum Rules { ALIGN_PARENT_BOTTOM, ALIGN_PARENT_LEFT, CENTER_VERTICAL }

    public bool bannerShown;
    public float marginX, marginY;
    public Rules[] rules = new Rules[0];

    public static AdmobVNTIS _get() => Host.All<AdmobVNTIS>().FirstOrDefault();

    public static void _showBanner() => Banner(true);

    public static void _hideBanner() => Banner(false);

    static void Banner(bool shown)
    {
        if (_get() != null) _get().bannerShown = shown;
        Console.WriteLine("ad: banner " + (shown ? "shown" : "hidden"));
    }

    public void setMargins(float x, float y)
    {
        marginX = x;
        marginY = y;
        Console.WriteLine(FormattableString.Invariant($"ad: margins {x} {y}"));
    }

    public void setRules(Rules[] value, int count)
    {
        rules = value.Take(count).ToArray();
        Console.WriteLine("ad: rules " + string.Join(" ", rules));
    }
}

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
    public event Action OnAdOpened;

    public static AdmobVNTIS_Interstitial _get() => Host.All<AdmobVNTIS_Interstitial>().FirstOrDefault();

    public static void _showInterstitialImmediately()
    {
        Console.WriteLine("ad: interstitial shown");
        _get()?.OnAdOpened?.Invoke();
    }
}
