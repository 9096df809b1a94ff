/*
 * Checks which GUI layers show as the dismisser, the moment icon and the device orientation
 * change. It also checks that the four corner groups sit at the edges of the GUI camera's view.
 */
using UnityEngine;
using Xunit;

public class GuiTests
{
	/// <summary>The corner groups at the edges of the GUI camera's view.</summary>
	private static void Corners()
	{
		Camera camera = App.Get<Camera>("GUICamera");
		// Height is twice the orthographic size, and width is height times the aspect ratio. Each
		// corner must sit at plus or minus half of each.
		float height = 2f * camera.orthographicSize, width = height * camera.aspect;
		foreach ((string name, float x, float y) in new[] { ("UpperLeft", -1f, 1f), ("UpperRight", 1f, 1f), ("LowerLeft", -1f, -1f), ("LowerRight", 1f, -1f) })
		{
			Vector3 position = App.Find(name).transform.position;
			Assert.Equal(x * width / 2f, position.x, 3);
			Assert.Equal(y * height / 2f, position.y, 3);
		}
	}

	[Fact]
	public void TheDismisserTheMomentIconAndTheOrientationChooseWhatTheGuiShows()
	{
		App.Start();
		App.Run(1f);
		Assert.False(App.Shown("Portrait"));
		App.Do("tap GuiDismisser");
		Assert.True(App.Shown("Portrait"));
		Assert.True(App.Shown("TimeLayer"));
		Assert.False(App.Shown("Landscape"));
		Assert.False(App.Shown("GuiDismisser"));
		App.Do("tap MomentIcon");
		Assert.False(App.Shown("TimeLayer"));
		App.Do("tap MomentIcon");
		Assert.True(App.Shown("TimeLayer"));
		App.Run(1.1f);
		App.Do("tap GuiDismisser");
		Assert.False(App.Shown("Portrait"));
		App.Do("tap GuiDismisser");
		Corners();

		// Turned, the landscape layout shows and the corners move to the smaller view; lying flat keeps it.
		App.Do("orient landscapeleft");
		App.Run(0.1f);
		Assert.True(App.Shown("Landscape"));
		Assert.False(App.Shown("Portrait"));
		// Corners requires UpperRight.x to be half the view width, so this pins the landscape
		// width at 5.625 units.
		Assert.Equal(2.8125f, App.Find("UpperRight").transform.position.x, 3);
		Corners();
		App.Do("orient faceup");
		App.Run(0.1f);
		Assert.True(App.Shown("Landscape"));
		Assert.False(App.Shown("Portrait"));
		Corners();
	}
}
