/*
 * Declares image-picker settings, shared static flags for the last screenshot path and image
 * loading, and public entry points for camera, gallery and saving a texture to the gallery.
 */
using UnityEngine;

public class ImagePickerInterfaceIOS : MonoBehaviour
{
    public bool bUseOriginalImageSize = false;
    public bool iPadPopover_CloseWhenSelectImage = true;
    public static bool alowLoad=true;

    int textureWidth = Screen.width;
    int textureHeight = Screen.height;
    bool saveAsPng = true;

    public static string lastScreenshot;
    string lastMessage = string.Empty;

    private UITexture UITex;
    public static bool isImageLoaded;
    public void GetCameraImage()
    {

    }

    public void GetGalleryImage()
    {


    }



    #region public API

    public void saveImageToGallery( Texture2D texture )
    {

    }
    #endregion

}
