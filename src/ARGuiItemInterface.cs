using UnityEngine;
using System;

[System.Serializable]
public class ARGuiItemInterface:MonoBehaviour
{
  /// <summary>
  /// arGuiID identifies this item. The component only caches the manager and leaves its mouse
  /// handlers empty.
  /// </summary>
  public int arGuiID;
  // The GUI Manager object is the one that allows us to activate "layers" of the AR interface
  public GameObject arGuiManagerObject;
  private ARGuiManager arGuiManager;

  public virtual void Start()
  {
    arGuiManager = (ARGuiManager)arGuiManagerObject.GetComponent(typeof(ARGuiManager));
  }

  public virtual void Update()
  {
  }

  public virtual void OnMouseDown()
  {
  }

  public virtual void OnMouseUp()
  {
  }

  public virtual void OnMouseDrag()
  {
  }

  public virtual void Main()
  {
  }

}
