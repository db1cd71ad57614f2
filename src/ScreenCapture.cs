/*
 * Copies a screen region into one shared RGB24 texture and returns that same instance. The texture
 * is created on the first call and resized when the needed size changes, so every call overwrites
 * the pixels returned by the one before.
 */
using UnityEngine;

public class ScreenCapture {
	private static Texture2D tex;
	
	public static Texture2D Capture()
	{
		return Capture(new Rect(0,0,Screen.width,Screen.height), 0, 0);
	}
	
	public static Texture2D Capture(Rect source, int destX, int destY)
	{
		// The texture must reach from the origin to the far edge of the pasted region; for
		// example, a 100-pixel-wide source at destX 20 needs a width of 120.
		var requiredWidth = destX + Mathf.RoundToInt(source.width);
		var requiredHeight = destY + Mathf.RoundToInt(source.height);
		if (tex == null)
			tex = new Texture2D(requiredWidth, requiredHeight, TextureFormat.RGB24, false);
		else if (tex.width != requiredWidth || tex.height != requiredHeight) 
			tex.Resize(requiredWidth, requiredHeight);
		tex.ReadPixels(source, destX, destY, false);
		tex.Apply();
		return tex;
	}
}
