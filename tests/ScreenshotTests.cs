/*
 * Exercises the camera button and sharing flow. A screenshot is shown on a preview while the
 * projection camera is blurred and the social buttons are visible. It is also written as
 * screenshot.png to persistent storage, and each network button posts it into an outbox folder.
 * TakeScreenshot first turns the device, then taps the camera button and allows 1.5 seconds for
 * the capture.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenshotTests
{
	private static void TakeScreenshot(string orientation)
	{
		App.Step("orient " + orientation);
		App.Step("tap CameraButton", 1.5f);
	}

	/// <summary>
	/// One file lands in the outbox for each post sent.
	/// </summary>
	private static int Posts() => Directory.GetFiles(Path.Combine(Application.persistentDataPath, "outbox")).Length;

	[Fact]
	public void TheCameraButtonShowsTheScreenshotBlurredWithTheSocialButtonsAndSavesIt()
	{
		App.Start();
		App.Step("orient landscapeleft");
		App.Step("tap GuiDismisser");
		Assert.False(App.Shown("SocialButtons"));
		TakeScreenshot("landscapeleft");
		Assert.Equal("screenshot", App.Texture("ScreenshotPreview"));
		Assert.True(App.Get<Blur>("ProjectionCamera").enabled);
		Assert.True(App.Shown("SocialButtons"));
		Assert.False(App.Shown("CameraControls"));
		byte[] png = File.ReadAllBytes(Path.Combine(Application.persistentDataPath, "screenshot.png"));
		// The first eight bytes of the saved file must equal a fixed header.
		Assert.Equal(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, png.Take(8));
		Assert.Equal(new Vector2(1f, 1f), App.Find("ScreenshotPreview").renderer.material.textureScales["_MainTex"]);
		App.Step("tap DismissButton");
		Assert.False(App.Get<Blur>("ProjectionCamera").enabled);
		TakeScreenshot("landscaperight");
		// Landscape right flips the preview on both axes: scale (-1,-1) with offset (1,1) maps
		// each u to 1-u and each v to 1-v. The picture is therefore drawn half a turn round
		// compared with landscape left.
		Assert.Equal(new Vector2(-1f, -1f), App.Find("ScreenshotPreview").renderer.material.textureScales["_MainTex"]);
		Assert.Equal(new Vector2(1f, 1f), App.Find("ScreenshotPreview").renderer.material.textureOffsets["_MainTex"]);
	}

	[Fact]
	public void EachNetworkGetsTheScreenshotOnceAndItsButtonTurnsOn()
	{
		App.Start();
		App.Step("orient landscapeleft");
		App.Step("tap GuiDismisser");
		TakeScreenshot("landscapeleft");
		string[] buttons = { "Facebook", "Twitter", "GooglePlus" };
		for (int i = 0; i < buttons.Length; i++)
		{
			App.Step("tap " + buttons[i], 1f);
			Assert.Equal(i + 1, Posts());
			Assert.True(App.Shown("Success"));
			Assert.Equal(buttons[i].ToLowerInvariant() + "_on", App.Texture(buttons[i]));
		}
		// After four idle seconds the success sign is gone. A second Facebook tap leaves the count
		// at 3, so a network already posted to gets nothing new, yet the sign shows again.
		App.Run(4f);
		Assert.False(App.Shown("Success"));
		App.Step("tap Facebook", 1f);
		Assert.Equal(3, Posts());
		Assert.True(App.Shown("Success"));
	}
}
