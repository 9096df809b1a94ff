/*
 * A clickable menu item that owns a set of panels and shows at most one of them. When the mouse is
 * released, it hands its texture and action to its ARGuiLayer. The layer calls hidePanels and
 * showCurrentPanel to decide which item's panel is visible. The layer component is looked up in
 * Start and again later if it is still missing.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class ARGuiItem:MonoBehaviour
{
  public Texture2D ARGUI_texture;
  public ARGuiActionsEnum ARGUI_action;
  public GameObject ARGUI_layer_object;
  private ARGuiLayer ARGUI_layer;
  public int currentPanel;
  public GameObject[] ARGUI_panels_objects;

  public virtual void hidePanels()
  {
    for (int i = 0, _items_keys = ARGUI_panels_objects.Length; i < _items_keys; i++) {
      ARGUI_panels_objects[i].SetActive(false);
    }
  }

  public virtual void showPanel( int index )
  {
    // A null array or an out-of-range index leaves every panel and currentPanel unchanged.
    if ( null == ARGUI_panels_objects ) return;
    if ( index < 0 || index >= ARGUI_panels_objects.Length ) return;

    for (int i = 0, _items_keys = ARGUI_panels_objects.Length; i < _items_keys; i++) {
      ARGUI_panels_objects[i].SetActive(false);
    }

    // currentPanel changes only for a valid index, so showCurrentPanel shows again the last panel
    // that was shown.
    currentPanel = index;
    ARGUI_panels_objects[ index ].SetActive (true);
  }

  public virtual void showCurrentPanel()
  {
    showPanel ( currentPanel );
  }

  public virtual void Start()
  {
    ARGUI_layer = (ARGuiLayer)ARGUI_layer_object.GetComponent(typeof(ARGuiLayer));
    if (null == ARGUI_layer) Debug.Log ("WARNING: layer not set for item...");
  }

  public virtual void setGUIItemTexture()
  {
    if (null == ARGUI_layer) ARGUI_layer = (ARGuiLayer)ARGUI_layer_object.GetComponent(typeof(ARGuiLayer));
    if (ARGUI_texture != null) ARGUI_layer.setARGUITexture(ARGUI_texture);
  }

  public virtual void Update()
  {
  }

  public virtual void OnMouseUp()
  {
    if (null == ARGUI_layer) ARGUI_layer = (ARGuiLayer)ARGUI_layer_object.GetComponent(typeof(ARGuiLayer));
    if (ARGUI_texture != null) ARGUI_layer.setARGUITexture(ARGUI_texture);
    // The layer makes this item current unless it is the layer's first item, refreshes the panels
    // and passes the action to the manager.
    ARGUI_layer.performAction(this, ARGUI_action);
  }

  public virtual void Main()
  {
  }

}
