// Stand-in for the phone gallery plug-in (ImagePickerInterface): a picture saved to the gallery is a PNG file
// in a "Gallery" folder under Application.persistentDataPath.
using System.IO;
using UnityEngine;

public class ImagePickerInterface : MonoBehaviour
{
	public static string lastScreenshot;

	public void saveImageToGallery(Texture2D texture)
	{
		string gallery = Path.Combine(Application.persistentDataPath, "Gallery");
		Directory.CreateDirectory(gallery);
		string file = Path.Combine(gallery, "Screenshot" + (Directory.GetFiles(gallery).Length + 1) + ".png");
		File.WriteAllBytes(file, texture.EncodeToPNG());
		lastScreenshot = file;
		Debug.Log("gallery: saved " + file);
	}
}
