/*
 * Starts the app and checks its camera objects. The live feed, the GUI texture and the test view
 * all use the back camera, and leaving the scene stops the feeds. A second test checks that a fake
 * feed cycles its textures on a timer.
 */
using UnityEngine;
using Xunit;

public class CameraTests
{
	[Fact]
	public void TheFeedCoversTheScreenAndTheOtherViewsShowTheBackCamera()
	{
		App.Start();
		Assert.Equal(new Vector3(2560f, 1920f, 1f), App.Find("ARCamera").transform.localScale);
		Assert.Equal(Screen.height / 2f, App.Find("ProjectionCamera").camera.orthographicSize);
		// The cast to WebCamTexture throws if the material holds any other texture type, so the
		// cast is itself part of the check.
		var feed = (WebCamTexture)App.Find("ARCamera").renderer.material.mainTexture;
		Assert.Equal("Back Camera", feed.name);
		Assert.True(feed.isPlaying);
		var gui = (WebCamTexture)App.Get<GUITexture>("CameraGUI").texture;
		Assert.Equal("Back Camera", gui.name);
		Assert.True(gui.isPlaying);
		Assert.Equal(" - Back Camera - Front Camera", App.Get<GUIText>("DevicesText").text);
		Assert.Equal("Back Camera", App.Texture("CameraTest"));
		var test = (WebCamTexture)App.Find("CameraTest").renderer.material.mainTexture;
		Assert.True(test.isPlaying);
		// Leaving the scene closes the cameras it opened.
		Application.LoadLevel(0);
		App.Run(0.1f);
		Assert.False(feed.isPlaying);
		Assert.False(test.isPlaying);
	}

	[Fact]
	public void AFakeFeedCyclesItsTexturesFittedInsideTheScreen()
	{
		// The tweak runs when scene 1 is built, so fake is already set before the first frames
		// run.
		App.Start(tweak: () => App.Get<ARCamera>("ARCamera").fake = true);
		Assert.Equal("fake_0", App.Texture("ARCamera"));
		Assert.Equal(new Vector3(1080f, 810f, 1f), App.Find("ARCamera").transform.localScale);
		// Every two seconds of frames should bring the next texture. After fake_2 it wraps back to
		// fake_0.
		App.Run(2f);
		Assert.Equal("fake_1", App.Texture("ARCamera"));
		// Only the height changes between textures; the width stays at 1080.
		Assert.Equal(new Vector3(1080f, 607.5f, 1f), App.Find("ARCamera").transform.localScale);
		App.Run(2f);
		Assert.Equal("fake_2", App.Texture("ARCamera"));
		App.Run(2f);
		Assert.Equal("fake_0", App.Texture("ARCamera"));
	}
}
