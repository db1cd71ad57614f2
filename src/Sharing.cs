/*
 * On Android, passes the current Unity activity and ImagePickerInterface.lastScreenshot to a Java
 * plugin's static share method, with empty text.
 */
using UnityEngine;

public class Sharing
{
    public static void share()
    { 
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		
		AndroidJavaClass jcl = new AndroidJavaClass("com.mk.unitysharing.UnitySharing");
		
		jcl.CallStatic("share", "", ImagePickerInterface.lastScreenshot, jo);
    }
}
