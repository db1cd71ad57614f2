/*
 * Captures the play area between the Top, Bottom, Left and Right border sprites as a texture,
 * saves it through the gallery picker and, on request, starts Android sharing.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class Screenshot : MonoBehaviour {

    public GameObject SavingP;
    string tmpFilePath;
    public void takeScreenshot()
    {
        takeScreenshot(false);
    }

    public void takeScreenshotAndShare()
    {
        takeScreenshot(true);
    }
    /// <summary>
    /// The coroutine runs after this method returns, so the catch here sees only failures that
    /// happen before its first yield.
    /// </summary>
    public void takeScreenshot(bool share){
		try{    	
        	StartCoroutine(_takeScreenshot(share));
		}catch{};
    }

    IEnumerator _takeScreenshot(bool share)
    {
        UISprite topSprite = GameObject.Find("Top").GetComponent<UISprite>();
        UISprite bottomSprite = GameObject.Find("Bottom").GetComponent<UISprite>();
        UISprite leftSprite = GameObject.Find("Left").GetComponent<UISprite>();
        UISprite rightSprite = GameObject.Find("Right").GetComponent<UISprite>();
        UIRoot mRoot = NGUITools.FindInParents<UIRoot>(gameObject);
        // Converts border sizes from UI units to pixels. With activeHeight 720 on a 1440-pixel
        // screen the ratio is 0.5, so a 100-unit top border becomes 200 pixels. The width side
        // uses a fixed 1280-unit width.
        float heightRatio = (float)mRoot.activeHeight / Screen.height;
        float widthRatio = 1280f / Screen.width;
        int top = Mathf.CeilToInt(topSprite.height / heightRatio);
        int bottom = Mathf.CeilToInt(bottomSprite.height / heightRatio);
        int left = Mathf.CeilToInt(leftSprite.width / widthRatio);
        int right = Mathf.CeilToInt(rightSprite.width / widthRatio);

        int height = Screen.height - top - bottom;
        int width = Screen.width - left - right;

        // ReadPixels must wait for the end of the frame, when the frame has been fully rendered.
        yield return new WaitForEndOfFrame();

        Texture2D screenShot = new Texture2D(width, height);

        // Screen pixel rows count from the bottom, so the bottom border gives the y offset.
        screenShot.ReadPixels(new Rect(left, bottom, width, height), 0, 0);
        screenShot.Apply();
        try
        {
        saveScreenshot(screenShot);
        Debug.Log("saveddddd");
        }
        catch{
        Debug.Log("saveddddddddddd NE");
        // A failed save also cancels sharing.
        share = false;
        }
        // Sharing starts right after a save call that did not throw, without waiting for the save
        // to finish.
        if (share)
        {
            Sharing.share();
        }
        Destroy(screenShot);
		
    }

    /// <summary>
    /// Writes the texture as PNG to temp_screen.png under persistentDataPath.
    /// </summary>
    string saveTMPFile(Texture2D screenShot)
    {
        Debug.Log("Application.dataPath = " + Application.dataPath);

        Debug.Log("Application.persistentDataPath = " + Application.persistentDataPath); 

        try{
        byte[] bytes = screenShot.EncodeToPNG();
        File.WriteAllBytes(Application.persistentDataPath + "/temp_screen.png", bytes);
        tmpFilePath = Application.persistentDataPath + "/temp_screen.png";
        }catch{
        Debug.Log("saveTMPFile ERROR2");
        tmpFilePath = null;
        }

        Debug.Log("saveTMPFile 3");

        // Returns null if encoding or writing fails.
        return tmpFilePath;
    }

    void saveScreenshot(Texture2D screenShot)
    {
        ImagePickerInterface pip = GameObject.Find("_Gallery").GetComponent<ImagePickerInterface>();

        pip.saveImageToGallery(screenShot);

        StartCoroutine(save());
    }

    IEnumerator save()
    {
        yield return new WaitForSeconds(1.5f);
    }
}
