/*
 * Shows a live device camera feed, or a looping set of fake textures, on this object's renderer
 * and scales the object so the image matches the screen in pixels. Awake starts the fake cycle
 * when fake is set. Start still runs afterwards, so it picks a camera, assigns its WebCamTexture
 * and sets the scale and orthographic size. Both paths store the screen and video aspect ratios in
 * shared fields before choosing a scale. The play, pause and stop methods use the texture created
 * in Start.
 */
using UnityEngine;
using System;

[System.Serializable]
public class ARCamera:MonoBehaviour
{
  public Camera projCamera;
  public bool useFrontFacingCamera;
  public int width = 640;
  public int height = 480;
  public int fps = 30;
  public bool listDevice;
  private float videoWidth;
  private float videoHeight;
  private float videoAspectRatio;
  private float screenWidth;
  private float screenHeight;
  private float screenAspectRatio;
  private WebCamTexture webcam_texture;
  public bool fake;
  public float fakeTimer = 2.0f;
  public Texture2D[] fakeTextures;
  private int fakeCounter;
  public bool initd;

  public virtual void UpdateFake ()
  {
    // The current fake texture's size becomes the video size for the scale below.
    renderer.material.mainTexture = fakeTextures [fakeCounter];
    videoWidth = renderer.material.mainTexture.width;
    videoHeight = renderer.material.mainTexture.height;
    screenWidth = Screen.width;
    screenHeight = Screen.height;
    screenAspectRatio = screenWidth / screenHeight;
    videoAspectRatio = videoWidth / videoHeight;
    float scaleX;
    float scaleY;
    // Fits the whole image inside the screen. Example: an 800x600 screen (1.33) with a 1280x720
    // image (1.78) gives scaleX 800 and scaleY 450.
    if (screenAspectRatio < videoAspectRatio) {
      scaleX = screenWidth;
      scaleY = scaleX / videoAspectRatio;
    }
    else {
      scaleY = screenHeight;
      scaleX = screenHeight * videoAspectRatio;
    }
    transform.localScale = new Vector3 (scaleX, scaleY, 1f);
    // Goes back to the first texture after the last one, so the images loop.
    if (fakeCounter == fakeTextures.Length - 1) fakeCounter = 0; else fakeCounter++;
  }

  public virtual void  Awake()
  {
    if ( fake )
    {
      Debug.Log("Faking...");
      // UpdateFake runs at once and then every fakeTimer seconds until it is cancelled.
      InvokeRepeating("UpdateFake", 0f, fakeTimer);
    }
  }

  public virtual void Start()
  {
    string backCamName = null;
    string frontCamName = null;
    WebCamDevice[] cams = WebCamTexture.devices;
    // If several cameras face the same way, the last one listed wins. A direction with no camera
    // keeps a null name.
    for (int i = 0; i < cams.Length; i++)
      if ( cams[ i ].isFrontFacing ) frontCamName = cams[i].name; else backCamName = cams[i].name;
		
    if ( useFrontFacingCamera )
      webcam_texture = new WebCamTexture (frontCamName, width, height, fps);
    else
      webcam_texture = new WebCamTexture (backCamName, width, height, fps);
	
    renderer.material.mainTexture = webcam_texture;
    webcam_texture.Play();

    // Uses the requested size, not the size of the frames actually delivered, so the scale follows
    // the width and height fields.
    videoWidth = webcam_texture.requestedWidth;
    videoHeight = webcam_texture.requestedHeight;
    screenWidth = Screen.width;
    screenHeight = Screen.height;
    screenAspectRatio = screenWidth / screenHeight;
    videoAspectRatio = videoWidth / videoHeight;
    float scaleX;
    float scaleY;
    // This is the opposite test to UpdateFake, so the image fills the screen and overflows one
    // axis. Example: an 800x600 screen (1.33) with a 1280x720 request (1.78) gives scaleY 600 and
    // scaleX about 1067.
    if (screenAspectRatio > videoAspectRatio) {
      scaleX = screenWidth;
      scaleY = scaleX / videoAspectRatio;
    }
    else {
      scaleY = screenHeight;
      scaleX = screenHeight * videoAspectRatio;
    }
    transform.localScale = new Vector3 (scaleX, scaleY, 1f);

    // Half the screen height in world units makes one unit equal one pixel, which matches the
    // pixel-sized scale above.
    projCamera.orthographicSize = Screen.height / 2f;
  }

  public virtual void ForceStartWebcam()
  {
    // Resumes the texture made in Start; the field stays null until Start has run.
    webcam_texture.Play();
  }

  public virtual void Update()
  {
  }
	
  public virtual void playVideo ()
  {
    webcam_texture.Play();
  }

  public virtual void pauseVideo ()
  {
    webcam_texture.Pause ();
  }

  public virtual void OnDestroy()
  {
    // Releases the camera when the object is destroyed.
    webcam_texture.Stop();
  }

  public virtual void Main()
  {
  }

}
