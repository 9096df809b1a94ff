/*
 * Steps through the textures on this object's renderer every delay seconds, from Play until Stop.
 */
using UnityEngine;
using System;

[System.Serializable]
public class ImageCycler:MonoBehaviour
{
  public Texture2D[] textures;
  public float delay = 0.25f;
  private int textureCounter;

  public virtual void Start()
  {
  }

  public virtual void CycleTextures ()
  {
    // The counter starts at 0 and is increased before use, so the first step shows textures[1].
    // The modulo wraps back to 0 after the last texture.
    textureCounter = ( textureCounter + 1 ) % textures.Length;
    renderer.material.mainTexture = textures[ textureCounter ];
  }

  public virtual void Play ()
  {
    InvokeRepeating ("CycleTextures", delay, delay);
  }

  public virtual void Stop ()
  {
    CancelInvoke ("CycleTextures");
  }

  public virtual void Main()
  {
  }

}
