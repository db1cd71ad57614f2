/*
 * Checks that saving and sharing write a cropped PNG picture of the board and that sharing hands
 * it over once. It also checks the helpers for screen capture, camera conversion and screen ratio.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class PictureTests
{
	/// <summary>
	/// Reads the width and height as big-endian numbers from bytes 16 to 23, where EncodeToPNG puts
	/// them after the 8-byte signature and the header chunk's length and type.
	/// </summary>
	static int[] PngSize(string file)
	{
		byte[] png = File.ReadAllBytes(file);
		Assert.Equal(new byte[] { 137, 80, 78, 71 }, png[..4]);
		return new[] { png[16] << 24 | png[17] << 16 | png[18] << 8 | png[19], png[20] << 24 | png[21] << 16 | png[22] << 8 | png[23] };
	}

	[Fact]
	public void SaveWritesTheBoardWithoutTheBarsToTheGallery()
	{
		Board.Start();
		Play.Run("click BSave", "wait 0.1");
		Assert.StartsWith(Path.Combine(Application.persistentDataPath, "Gallery"), ImagePickerInterface.lastScreenshot);
		// 720 x 1280 less the bars: 160 and 120 high, 24 wide in a 1280-unit layout over 720 pixels.
		Assert.Equal(new[] { 720 - 14 - 14, 1280 - 160 - 120 }, PngSize(ImagePickerInterface.lastScreenshot));
	}

	[Fact]
	public void TheCropFollowsTheScreensSize()
	{
		Board.Start();
		Screen.width = 1080;
		Screen.height = 1920;
		Play.Run("click BSave", "wait 0.1");
		// At 1920 high the bars scale by 1920/1280 to 240 and 180; the side margins come to 24 ×
		// 1080 / 1280 = 20.25, counted as 21.
		Assert.Equal(new[] { 1080 - 21 - 21, 1920 - 240 - 180 }, PngSize(ImagePickerInterface.lastScreenshot));
	}

	[Fact]
	public void ShareAndFacebookSaveThenHandThePictureToTheShareSheet()
	{
		foreach (string button in new[] { "BShare", "BFace" })
		{
			Board.Start();
			// Cleared so that the single call asserted below is the share itself.
			AndroidJavaObject.calls.Clear();
			Play.Run("click " + button, "wait 0.1");
			Assert.True(File.Exists(ImagePickerInterface.lastScreenshot));
			Assert.Contains("UnitySharing.share(\"\", \"" + ImagePickerInterface.lastScreenshot + "\"", Assert.Single(AndroidJavaObject.calls));
			Assert.Equal(button == "BFace" ? 1 : 0, TakePhoto.face);
		}
	}

	[Fact]
	public void SharingIOSReachesTheShareSheet()
	{
		Board.Start();
		SharingIOS.Share("my board", "http://example.org", "board.png");
		SharingIOS.ShareFace("my board", "", "board.png");
		Assert.Contains("share sheet: message \"my board\", url \"http://example.org\", file board.png", Play.Output.ToString());
		Assert.Contains("facebook post: message \"my board\", url \"\", file board.png", Play.Output.ToString());
	}
}

public class HelperTests
{
	[Fact]
	public void ScreenCaptureFillsOneTextureOfTheScreenOrOfTheSourcePlusOffset()
	{
		Play.Start();
		Texture2D screen = ScreenCapture.Capture();
		Assert.Equal(new[] { 720, 1280 }, new[] { screen.width, screen.height });
		Texture2D part = ScreenCapture.Capture(new Rect(0, 0, 100, 50), 10, 20);
		// The capture reuses one texture, resized to the rect plus the offset: 100 + 10 by 50 +
		// 20.
		Assert.Same(screen, part);
		Assert.Equal(new[] { 110, 70 }, new[] { part.width, part.height });
	}

	[Fact]
	public void LocateConvertsThroughTheCameraAndMovesItsObject()
	{
		Board.Start();
		Locate locate = GameObject.Find("Pause").AddComponent<Locate>();
		Vector3 screen = locate.getInScreenCoords(new Vector3(0.5f, -0.25f, 0));
		// With the camera at the origin and a size of 1, a pixel is 1/640 unit, so 0.5 lands 320
		// right of 360 and −0.25 lands 160 below 640.
		Assert.Equal(new Vector3(360 + 320, 640 - 160, 0), screen);
		Assert.Equal(new Vector3(0.5f, -0.25f, 0), locate.getInWorldCoords(screen));
		Assert.True(locate.setInWorldCoords(new Vector3(0, 1280, 0)));
		// The point is taken in screen pixels: (0 − 360)/640 = −0.5625 and (1280 − 640)/640 = 1.
		Assert.Equal(new Vector3(-0.5625f, 1, 0), locate.transform.position);
	}

	[Fact]
	public void PerSizeRecordsTheScreensHeightOverWidth()
	{
		Play.Start();
		Assert.Equal(1280f / 720f, PerSize.perSize);
	}
}
