/*
 * Opens an Android send action for plain text by building an ACTION_SEND Intent through JNI with a
 * subject and a body, then starting it from Unity's current activity. The AndroidJavaClass calls
 * need an Android player.
 */
using UnityEngine;

public class Share : MonoBehaviour
{
        private string subject = "Pull Match: Tractor Games";
  private string body = "";
  public void shareText()
   {
 
         AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");
         AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");
 
         intentObject.Call<AndroidJavaObject> ("setAction", intentClass.GetStatic<string> ("ACTION_SEND"));
         intentObject.Call<AndroidJavaObject> ("setType", "text/plain");
         // EXTRA_SUBJECT and EXTRA_TEXT are read as static fields of Intent rather than written
         // out as strings.
         intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
         intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_TEXT"), body);
         
 
         AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
         AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
 
         currentActivity.Call ("startActivity", intentObject);
  }
}
