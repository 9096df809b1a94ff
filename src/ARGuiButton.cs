/*
 * Shows a texture on this object and, when the mouse is released, sends its configured action to
 * the ARGuiManager found in Start. SetOnStatus switches between the normal and on textures.
 */
using UnityEngine;

[System.Serializable]
public class ARGuiButton:MonoBehaviour
{
  public ARGuiActionsEnum ARGUI_action;
  public GameObject ARGUI_manager_object;
  private ARGuiManager ARGUI_manager;
  public Texture2D ARGUI_texture;
  public Texture2D ARGUI_texture_on;

  public virtual void Start()
  {
    ARGUI_manager = (ARGuiManager)ARGUI_manager_object.GetComponent(typeof(ARGuiManager));
    renderer.material.mainTexture = ARGUI_texture;
    // anisoLevel is a setting of the Texture asset itself. It is set again after every swap so
    // that each assigned texture gets level 5.
    renderer.material.mainTexture.anisoLevel = (int)5;
  }

  public virtual void Update()
  {
  }

  public virtual void OnMouseUp()
  {
    ARGUI_manager.performAction ( ARGUI_action );
  }

  public virtual void SetOnStatus (bool status)
  {
    if (status)renderer.material.mainTexture = ARGUI_texture_on;
    else renderer.material.mainTexture = ARGUI_texture;
    renderer.material.mainTexture.anisoLevel = (int)5;
  }

  public virtual void Main()
  {
  }

}
