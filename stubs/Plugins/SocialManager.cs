// Stand-in for the Facebook, Twitter and Google+ sign-in and posting plug-in. Signing in always
// succeeds; a post writes the picture to an outbox folder under persistentDataPath.
using System.IO;
using UnityEngine;

public enum SocialStatus
{
	IDLE, NOP, DONE,
	FACEBOOK_SESSION_OPEN_SUCCESS, FACEBOOK_SESSION_OPEN_FAILURE, FACEBOOK_SESSION_OPEN_CANCELLED,
	TWITTER_SESSION_OPEN_SUCCESS, TWITTER_SESSION_OPEN_FAILURE, TWITTER_SESSION_OPEN_CANCELLED,
	GOOGLEPLUS_SESSION_OPEN_SUCCESS, GOOGLEPLUS_SESSION_OPEN_FAILURE, GOOGLEPLUS_SESSION_OPEN_CANCELLED,
	FACEBOOK_SCREENSHOT_START, FACEBOOK_SCREENSHOT_SUCCESS, FACEBOOK_SCREENSHOT_FAILURE,
	TWITTER_SCREENSHOT_START, TWITTER_SCREENSHOT_SUCCESS, TWITTER_SCREENSHOT_FAILURE,
	GOOGLEPLUS_SCREENSHOT_START, GOOGLEPLUS_SCREENSHOT_SUCCESS, GOOGLEPLUS_SCREENSHOT_FAILURE
}

public class SocialManager : MonoBehaviour
{
	public SocialStatus status;

	public void AuthorizeFacebook() { status = SocialStatus.FACEBOOK_SESSION_OPEN_SUCCESS; }
	public void AuthorizeTwitter() { status = SocialStatus.TWITTER_SESSION_OPEN_SUCCESS; }
	public void AuthorizeGooglePlus() { status = SocialStatus.GOOGLEPLUS_SESSION_OPEN_SUCCESS; }

	public void PostScreenshotFacebook(byte[] picture)
	{
		status = SocialStatus.FACEBOOK_SCREENSHOT_START;
		status = Post("facebook", picture) ? SocialStatus.FACEBOOK_SCREENSHOT_SUCCESS : SocialStatus.FACEBOOK_SCREENSHOT_FAILURE;
	}

	public void PostScreenshotTwitter(string path)
	{
		status = SocialStatus.TWITTER_SCREENSHOT_START;
		status = Post("twitter", File.Exists(path) ? File.ReadAllBytes(path) : null) ? SocialStatus.TWITTER_SCREENSHOT_SUCCESS : SocialStatus.TWITTER_SCREENSHOT_FAILURE;
	}

	public void PostScreenshotGooglePlus(string path)
	{
		status = SocialStatus.GOOGLEPLUS_SCREENSHOT_START;
		status = Post("googleplus", File.Exists(path) ? File.ReadAllBytes(path) : null) ? SocialStatus.GOOGLEPLUS_SCREENSHOT_SUCCESS : SocialStatus.GOOGLEPLUS_SCREENSHOT_FAILURE;
	}

	private static bool Post(string network, byte[] picture)
	{
		if (picture == null || picture.Length == 0) return false;
		string outbox = Path.Combine(Application.persistentDataPath, "outbox");
		Directory.CreateDirectory(outbox);
		File.WriteAllBytes(Path.Combine(outbox, network + "-" + Directory.GetFiles(outbox).Length + ".png"), picture);
		Debug.Log("Posted to " + network + ".");
		return true;
	}
}
