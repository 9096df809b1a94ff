/*
 * Logs every camera name and then plays a WebCamTexture on this object's GUI texture. It uses the
 * first device at 640x480 and 30 fps unless webcamName is set.
 */
using UnityEngine;

[System.Serializable]
public class ARCameraGUI:MonoBehaviour
{
  public string webcamName;
  public int width;
  public int height;
  public int fps;
  public bool listDevice;
  private WebCamTexture webcam_texture;

  public virtual void Start()
  {
    WebCamDevice[] devices = WebCamTexture.devices;

    for (int i = 0; i < devices.Length; i++) Debug.Log(devices[i].name);

    webcam_texture = new WebCamTexture (devices[0].name, 640, 480, 30);
    // A non-empty webcamName replaces the default texture with one built from the width, height
    // and fps fields.
    if ( webcamName != string.Empty ) webcam_texture = new WebCamTexture (webcamName, width, height, fps);
    guiTexture.texture = webcam_texture;
    webcam_texture.Play();
  }

  public virtual void Update()
  {
  }
	
  public virtual void Main()
  {
  }

}
