/*
 * Creates an Android Java object of class admob.admob with the message and duration, then disposes
 * its managed handle.
 */
using UnityEngine;

public class Toast {

    public static int LENGTH_SHORT = 0;
    public static int LENGTH_LONG = 1;     

    public static void showText(string message, int duration) {
        AndroidJavaObject newObject = new AndroidJavaObject("admob.admob", message, duration);
        newObject.Dispose();

    }

}
