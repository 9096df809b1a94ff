using UnityEngine;
using System.Collections;
using System.IO;

/// <summary>
/// Captures the screen at the end of a frame into tex, as PNG bytes, and to a file that the social
/// networks can post.
/// </summary>
[System.Serializable]
public class TakeScreenshot : MonoBehaviour
{
	public Texture2D tex;
	public byte[] screenshotData;
	public string screenshotPath;
	public bool screenshotReady;
	public bool needFlip;

	public virtual void CaptureScreen ()
	{
		screenshotReady = false;
		StartCoroutine(ReadScreen());
	}

	public virtual IEnumerator ReadScreen ()
	{
		yield return new WaitForEndOfFrame();
		tex = new Texture2D(Screen.width, Screen.height);
		tex.name = "screenshot";
		tex.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
		tex.Apply();
		screenshotData = tex.EncodeToPNG();
		screenshotPath = Path.Combine(Application.persistentDataPath, "screenshot.png");
		Directory.CreateDirectory(Application.persistentDataPath);
		File.WriteAllBytes(screenshotPath, screenshotData);
		// The picture is upside down when the phone is held turned by 180 degrees.
		needFlip = Input.deviceOrientation == DeviceOrientation.LandscapeRight || Input.deviceOrientation == DeviceOrientation.PortraitUpsideDown;
		screenshotReady = true;
	}

	public virtual void Main ()
	{
	}
}
