/*
 * Shows a buy image chosen for the running platform. When the mouse is released it opens that
 * platform's store page. Start hides buy_layer and ShowBuyFullVersion shows it. After a release,
 * the layer is hidden again three seconds later.
 */
using UnityEngine;

[System.Serializable]
public class BuyFullVersion:MonoBehaviour
{
  public Texture2D buy_texture_iOS;
  public Texture2D buy_texture_Android;
  public GameObject buy_layer;
  public float timer_to_show =  10f;

  public virtual void Start()
  {
    if (Application.platform == RuntimePlatform.Android) renderer.material.mainTexture = buy_texture_Android;
    else if (Application.platform == RuntimePlatform.IPhonePlayer) renderer.material.mainTexture = buy_texture_iOS;
    else if (Application.isEditor) renderer.material.mainTexture = buy_texture_iOS; // force iOS texture in Editor
    renderer.material.mainTexture.anisoLevel = (int)5;
        buy_layer.SetActive(false);
  }

  public virtual void  OnMouseUp()
  {
    if (Application.platform == RuntimePlatform.Android) Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.fullversion");
    else if (Application.platform == RuntimePlatform.IPhonePlayer) Application.OpenURL("itms://itunes.apple.com/us/app/full-version/id0000000000");
    else if (Application.isEditor) Application.OpenURL("itms://itunes.apple.com/us/app/media-player/id0000000001");
    // The dismissal is scheduled whatever the platform, even when no page was opened.
    Invoke("DismissBuyFullVersion", 3f);
  }

  public virtual void DismissBuyFullVersion ()
  {
    buy_layer.SetActive(false);
  }

  public virtual void ShowBuyFullVersion ()
  {
    buy_layer.SetActive(true);
  }

  public virtual void Main()
  {
  }

}
