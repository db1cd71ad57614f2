/*
 * Handles the save and share buttons by calling the Screenshot component found on "UI Root", and
 * records in the static face whether the Facebook button was used.
 */
using UnityEngine;
using System.Collections.Generic;

public class TakePhoto : MonoBehaviour {

    static bool FaceConnected;
	public static int face;

    static Dictionary<string, int> dl;
    

    void Start()
    {

    }

    /// <summary>
    /// Picks the action from this button's object name. BSave saves a screenshot, while BShare and
    /// BFace share it. BSave and BShare set face to 0 and BFace sets it to 1; BFace's Facebook
    /// check takes the same share path either way.
    /// </summary>
    void OnClick()
    {
        switch (gameObject.name)
        {
            case "BSave":
            {
            	face = 0;
                    buttonSave();
                    break;
                }

            case "BShare":
            {
            	face = 0;
                    buttonShare();
                    break;
            }

            case "BFace":
                {
					face=1;
                    FaceConnected = Diffusion.isFacebookConnected();

                    if (FaceConnected)
                    {
                        buttonShare();
                    }
                    else
                        buttonShare();
                    break;
                }

        }
    }



    void buttonShare()
    {

        Debug.Log("share");

		Screenshot sh = GameObject.Find("UI Root").GetComponent<Screenshot>();

		sh.takeScreenshotAndShare();
    }
    void buttonSave()
    {
        Debug.Log("save");
			
		Screenshot sh = GameObject.Find("UI Root").GetComponent<Screenshot>();
        
			sh.takeScreenshot();
		
    }
}
