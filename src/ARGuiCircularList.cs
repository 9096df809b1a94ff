/*
 * Shows a window of entries around entriesIndex on the entriesObjects text meshes. Slots past
 * either end of the list are left blank rather than wrapped. Next and Previous move the index but
 * stop at the ends, and the Cont variants repeat a move until a Stop call. setEntries replaces the
 * list, clamps the index and redraws; getSelection returns the entry at the index, which is the
 * one the middle slot shows.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class ARGuiCircularList:MonoBehaviour
{
  public string[] entries;
  public int entriesIndex;
  public int numberOfEntriesToDisplay = 5;
  public TextMesh[] entriesObjects;
  public string[] displayedEntries;

  public ARGuiCircularList()
  {
    entriesObjects = new TextMesh[ numberOfEntriesToDisplay];
    displayedEntries = new string[ numberOfEntriesToDisplay];
  }

  public virtual int getSelectionIndex()
  {
    return entriesIndex;
  }

  public virtual string getSelection()
  {
    return entries[ entriesIndex];
  }

  public virtual void resetEntries ()
  {
    for (var i = 0; i < displayedEntries.Length; i++) {
      displayedEntries[ i ] = string.Empty;
    }
  }

  public virtual void setEntries (string[] new_entries)
  {
    entries = new_entries;
    // Clamps the index to the last entry when the new list is shorter. Example: index 7 with 3
    // entries becomes 2; an empty list makes it -1.
    if (entriesIndex > entries.Length-1) entriesIndex = entries.Length-1;
    updateEntries();
  }

  public virtual void Next()
  {
    // Stops at the last entry without wrapping, so a running NextCont keeps firing but changes
    // nothing.
    if (entriesIndex == entries.Length-1) return;
    entriesIndex++;
    updateEntries();
  }

  public virtual void NextStop()
  {
    CancelInvoke("Next");
    CancelInvoke("Previous");
  }

  public virtual void NextCont( float rate )
  {
    CancelInvoke("Next");
    CancelInvoke("Previous");
    InvokeRepeating("Next", rate, rate);
  }

  public virtual void Previous()
  {
    // Stops at the first entry in the same way.
    if (entriesIndex == 0) return;
    entriesIndex--;
    updateEntries();
  }

  public virtual void PreviousStop()
  {
    CancelInvoke("Next");
    CancelInvoke("Previous");
  }

  public virtual void PreviousCont( float rate )
  {
    CancelInvoke("Next");
    CancelInvoke("Previous");
    InvokeRepeating("Previous", rate, rate);
  }

  public virtual void updateEntries ()
  {
    Debug.Log ("updateEntries: BEGIN");
    // delta is half the slot count, rounded down by the integer division. Example: with 5 slots,
    // index 0 and 3 entries, the slots map to indexes -2 to 2, so the first two are blank and
    // slots 2 to 4 show entries 0 to 2.
    int delta = Mathf.FloorToInt (numberOfEntriesToDisplay / 2 );
    for (int i = 0; i < displayedEntries.Length; i++) {
      int actualIndex = entriesIndex + ( i - delta );
      Debug.Log ("actualIndex: " + actualIndex);
      if ( actualIndex < 0 ) displayedEntries[ i ] = string.Empty;
      else if ( actualIndex >= entries.Length  ) displayedEntries[ i ] = string.Empty;
      else
        displayedEntries[ i ] = string.Empty + entries[ actualIndex ];
      entriesObjects[ i ].text = displayedEntries[ i ];
      TextMeshFixer.fixLenghtAndSize ( entriesObjects[ i ] );
    }
    Debug.Log ("updateEntries: END");
  }

  public virtual void Start()
  {
  }

  public virtual void Update()
  {
  }

  public virtual void Main()
  {
  }

}
