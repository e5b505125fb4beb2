/*
 * Share, rate and store-page actions for UI buttons. Text sharing builds an Android share intent
 * through the Java bridge, so it only works on an Android player. Rating opens a store URI, and
 * the account action opens a web page.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShareAndRate : MonoBehaviour
{
    private string subject = "Sharing";
    private string body = "Our Other Apps https://play.google.com/store/apps/details?id=com.zalmeno.brainwork";

    public void OnAndroidTextSharingClick()
    {
        StartCoroutine(ShareAndroidText());
    }
    /// <summary>
    /// Waits for the end of the frame, then builds an ACTION_SEND intent with a plain-text type and
    /// the subject and body extras. It wraps the intent in a chooser titled "Share Via" and starts
    /// it from Unity's current activity.
    /// </summary>
    IEnumerator ShareAndroidText()
    {
        yield return new WaitForEndOfFrame();
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");
        currentActivity.Call("startActivity", jChooser);
    }

    public void OniOSTextSharingClick()
    {
    }

    public void RateUs()
    {
        // The market scheme is handled by the device's store app rather than by the browser.
        Application.OpenURL("market://details?id=com.zalmeno.brainwork");
    }

    public void PlayAccount()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=ZALMENO");
    }
}
