using UnityEngine;
using System.Collections;
using System.IO;


public class ShareManager : MonoBehaviour 
{
	public string ScreenshotName = "screenshot.png";
    private string appUrlAndroid = "https://play.google.com/store/apps/details?id=com.talsavik.shieldcolor&hl=en";

    private string screenShotPath;
    private string textShare;

    private int firstTime;


	//button event call this method to share image and text
	public void ShareScreenshotWithText(string text)
	{
        textShare = "I've Scored " + GameManager.totalScore + " ,Can you beat me!!";

		screenShotPath = Application.persistentDataPath + "/screenshot.png";
		// take screenshot; the previous one is deleted first, so the share waits for this one
		File.Delete(screenShotPath);
		Application.CaptureScreenshot("screenshot.png");

		StartCoroutine(StartShare());
	}

	//start share
	IEnumerator StartShare()
	{
		yield return new WaitForSeconds(0.5f);
		// the capture is written later, and later still on a slow device
		while (!File.Exists(screenShotPath)) yield return null;
        Share(textShare, screenShotPath, appUrlAndroid, "Shield Color Share");
    }

    // This is the only function you need to share something with a catpion and file from wherever it's stored on the device
     public void Share(string shareText, string imagePath, string url, string subject = "")
     {
         AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
         AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
         intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

         AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
         AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + imagePath);
         intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
         intentObject.Call<AndroidJavaObject>("setType", "image/png");
         intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), shareText + " " + url+" #shieldcolorgame");

         AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
         AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
         AndroidJavaObject chooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, subject);
         currentActivity.Call("startActivity", chooser);
     }

}
