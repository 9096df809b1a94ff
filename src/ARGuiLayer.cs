/*
 * Holds a menu's items, tracks which one is current and keeps only that item's current panel
 * visible. Awake sets the default texture and hides every panel. performAction, called by an item,
 * updates the current item, refreshes the panels and passes the action on to ARGuiManager.
 */
using UnityEngine;
using System;

[System.Serializable]
public class ARGuiLayer:MonoBehaviour
{
  public ARGuiItem[] ARGUI_items;
  public Texture2D defaultTexture;
  private ARGuiItem currentItem;
  public GameObject ARGUI_manager_object;
  private ARGuiManager ARGUI_manager;

  public virtual void Start()
  {
    ARGUI_manager = (ARGuiManager)ARGUI_manager_object.GetComponent(typeof(ARGuiManager));
  }

  public virtual void Update()
  {
  }

  public virtual void Awake()
  {
    setDefaultTexture();
    foreach (ARGuiItem item in ARGUI_items) {
      if ( null != item ) item.hidePanels();
    }
    currentItem = null;
  }

  public virtual void Refresh()
  {
    foreach (ARGuiItem item in ARGUI_items)
      if ( null != item ) item.hidePanels();
    // All panels are hidden first, so with no current item none stays visible.
    if (currentItem != null) currentItem.showCurrentPanel();
  }

  public virtual void setItem( int index )
  {
    // Indexes are shifted by one: index 0 selects ARGUI_items[1]. Slot 0 holds the item that
    // performAction never makes current.
    currentItem = ARGUI_items[ index+1 ];
    setARGUITextureFromItemIndex ( index );
    Refresh();
  }

  public virtual void setDefaultTexture()
  {
    renderer.material.mainTexture = defaultTexture;
    renderer.material.mainTexture.anisoLevel = (int)5;
  }

  public virtual void setARGUITexture( Texture2D new_texture )
  {
    renderer.material.mainTexture = new_texture;
    renderer.material.mainTexture.anisoLevel = (int)5;
  }

  public virtual void setARGUITextureFromItemIndex (int index)
  {
    ARGUI_items[ index+1 ].setGUIItemTexture ();
  }

  public virtual void performAction( ARGuiItem sender, ARGuiActionsEnum action )
  {
    // The item in slot 0 never becomes current; pressing it only refreshes the panels and passes
    // its action on.
    if ( sender != ARGUI_items[0] ) currentItem = sender;
    Refresh();
    ARGUI_manager.performAction( action );
  }

  public virtual void Main()
  {
  }

}
