/*
 * Lists every camera name on devicesText, or shows "No camera." when there are none. It then plays
 * the last back-facing camera found on this object's material at the configured size and frame
 * rate. OnDestroy stops that camera.
 */
using UnityEngine;
using System;

[System.Serializable]
public class test:MonoBehaviour
{
  public int width = 640;
  public int height = 480;
  public int fps = 30;
  public bool listDevice;
  WebCamTexture webcam_texture;
  public GUIText devicesText;
	
  public virtual void Awake()
  {
    string backCamName = null;
    string frontCamName = null;
    WebCamDevice[] cams = WebCamTexture.devices;
    for (int i = 0; i < cams.Length; i++) {
      if ( cams[ i ].isFrontFacing ) frontCamName = cams[i].name; else backCamName = cams[i].name;
      // Names are added to whatever text devicesText already holds.
      devicesText.text += " - " + cams[ i ].name;
    }
		
    // With no cameras the whole text is replaced by the message.
    if (cams.Length == 0) devicesText.text = "No camera.";
		
    webcam_texture = new WebCamTexture (backCamName, width, height, fps);
    renderer.material.mainTexture = webcam_texture;
    webcam_texture.Play();
  }

  public virtual void Start()
  {
  }

  public virtual void Update()
  {
  }

  public virtual void OnDestroy()
  {
    webcam_texture.Stop();
  }
	
  public virtual void Main()
  {
  }

}
