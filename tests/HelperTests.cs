/*
 * Starts the app with no GPS fix and drives small helpers directly. It covers the waiting icon and
 * snow flake frames, and the wind and thunder sounds. It also covers a notice and a highlighter
 * that hide on timers, the trimmed search text, the screenshot preview matrix and the cursor drag.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class HelperTests
{
	[Fact]
	public void TheWaitingIconFlakesWindAndThunderAnimateTheScene()
	{
		App.Start(gps: false);
		string waiting = App.Texture("WeatherWaitingIcon");
		// A quarter second of frames should be enough for the waiting icon to change texture.
		App.Run(0.25f);
		Assert.StartsWith("weatherwaitingicon_", App.Texture("WeatherWaitingIcon"));
		Assert.NotEqual(waiting, App.Texture("WeatherWaitingIcon"));
		WeatherManager weather = App.Get<WeatherManager>("WeatherManager");
		weather.setSnow(ARSnow.AR_SNOW_LIGHT);
		// The test expects flakes_1 after 1.1 s and flakes_2 after one more second.
		App.Run(1.1f);
		Assert.Equal("flakes_1", App.Texture("Snow"));
		App.Run(1f);
		Assert.Equal("flakes_2", App.Texture("Snow"));
		AudioSource wind = App.Find("Wind").audio;
		weather.setWind(ARWind.AR_WIND_BREEZE);
		Assert.True(wind.isPlaying);
		Assert.Equal("clipWindWeak", wind.clip.name);
		// A light wind is expected to stop the sound that the breeze started.
		weather.setWind(ARWind.AR_WIND_LIGHT);
		Assert.False(wind.isPlaying);
		AudioSource thunder = App.Find("Thunder").audio;
		weather.setPrecipitation(ARPrecipitation.AR_PRECIPITATION_LIKELY);
		Assert.False(thunder.isPlaying);
		// Thunder is not playing at once, so the test allows up to 40 s of frames for it to start.
		Assert.True(App.Until(() => thunder.isPlaying, 40f));
		Assert.Equal("clipThunderStrong", thunder.clip.name);
		weather.setPrecipitation(ARPrecipitation.AR_PRECIPITATION_NONE);
		Assert.False(thunder.isPlaying);
	}

	[Fact]
	public void TheNoticeTheHighlighterAndTheSearchTextHideOrTrimThemselves()
	{
		App.Start(gps: false);
		SelfDismissingIcon notice = App.Get<SelfDismissingIcon>("Notice");
		notice.StartCoroutine(notice.ShowForSeconds(2f));
		Assert.True(App.Shown("Notice"));
		App.Run(2.1f);
		Assert.False(App.Shown("Notice"));
		ResultHighlighter highlighter = App.Get<ResultHighlighter>("Highlighter");
		highlighter.gameObject.SetActive(true);
		highlighter.ShowHighlighter();
		App.Run(3f);
		// Moved to y 0.88, the highlighter should still show 3 s later. It should be hidden only
		// after a further 2.1 s.
		highlighter.transform.position = new Vector3(0f, 0.88f, 0f);
		highlighter.CheckForDismission();
		App.Run(3f);
		highlighter.CheckForDismission();
		Assert.True(highlighter.gameObject.active);
		App.Run(2.1f);
		highlighter.CheckForDismission();
		Assert.False(highlighter.gameObject.active);
		App.Do("tap SearchToggle");
		App.Run(0.2f);
		App.Do("type Abcdefghijklmnopqrstuvwxyz");
		App.Run(0.2f);
		// The 26 letters are cut to the first 21, followed by three dots.
		Assert.Equal("Abcdefghijklmnopqrstu...", App.Text("SearchText"));
	}

	[Fact]
	public void TheScreenshotMatrixTheCursorDragAndPickingRespondToTheirEvents()
	{
		App.Start(gps: false);
		Material preview = App.Find("ScreenshotPreview").renderer.material;
		// No matrix is set until the GUI is shown in landscape.
		Assert.False(preview.matrices.ContainsKey("_Matrix0"));
		App.Do("orient landscapeleft");
		App.Do("tap GuiDismisser");
		App.Run(0.1f);
		// Landscape-left should turn the preview by 90 degrees about the z axis.
		Assert.Equal(Quaternion.Euler(0f, 0f, 90f), preview.matrices["_Matrix0"].rotation);
		App.Do("orient portrait");
		App.Run(0.1f);
		ARGUI_circular_drag drag = App.Get<ARGUI_circular_drag>("CursorHandle");
		Transform handle = drag.transform;
		Vector3 rest = handle.position;
		// Console output is captured so that an exception only logged during the drag still fails
		// the test.
		TextWriter console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try
		{
			App.Do("drag 540 960");
			App.Do("press CursorHandle");
			App.Run(0.1f);
			App.Do("drag 740 760");
		}
		finally { Console.SetOut(console); }
		Assert.DoesNotContain("Exception", output.ToString());
		Assert.True(drag.emitter.emit);
		Assert.NotEqual(rest, handle.position);
		// After the press, the handle should follow the drag point's x in the GUI camera's world
		// space.
		Assert.Equal(App.Find("GUICamera").camera.ScreenToWorldPoint(new Vector3(740f, 760f, 0f)).x, handle.position.x);
		App.Do("release");
		// Release is expected to return the handle to its resting place and stop the emitter.
		Assert.Equal(rest, handle.position);
		Assert.False(drag.emitter.emit);
	}
}
