/*
 * Shows a window of letters from a looping alphabet on the Keys text meshes, centred on
 * alphabetIndex. The letter in slot charIndex is the one sent to an ARGuiTextField. Next and
 * Previous move the index with wrap-around and redraw the keys. The Cont variants repeat a step at
 * a given rate until a Stop call cancels both directions.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class ARGuiCircularKeyboard:MonoBehaviour
{
  public GameObject ARGUI_textfield_object;
  private ARGuiTextField ARGUI_textfield;
  public int numberOfKeys = 5;
  public TextMesh[] Keys;
  public string alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ ";
  public string[] charKeys;
  public int charIndex = 2;
  public int alphabetIndex;

  /// <summary>
  /// The arrays are sized from numberOfKeys as it stands at construction; changing numberOfKeys
  /// later does not resize them.
  /// </summary>
  public ARGuiCircularKeyboard()
  {
    Keys = new TextMesh[ numberOfKeys];
    charKeys = new string[ numberOfKeys];
  }

  public virtual void Next()
  {
    alphabetIndex++;
    if (alphabetIndex >= alphabet.Length) alphabetIndex = 0;
    updateKeys();
  }

  public virtual void NextStop()
  {
    CancelInvoke("Next");
    CancelInvoke("Previous");
  }

  public virtual void NextCont( float rate )
  {
    // Both directions are cancelled first, so only one repeating step runs at a time.
    CancelInvoke("Next");
    CancelInvoke("Previous");
    InvokeRepeating("Next", rate, rate);
  }

  public virtual void Previous()
  {
    alphabetIndex--;
    if (alphabetIndex < 0) alphabetIndex = alphabet.Length-1;
    updateKeys();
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

  public virtual void PushCharacter ()
  {
    // Slot charIndex always shows the letter at alphabetIndex, so that is the letter appended.
    ARGUI_textfield.appendText (charKeys[ charIndex ]);
  }

  public virtual void RemoveCharacter ()
  {
    ARGUI_textfield.removeCharacter ();
  }

  public virtual void updateKeys ()
  {
    Debug.Log ("updateKeys: BEGIN");
    for (int i = 0; i < charKeys.Length; i++) {
      // Each slot shows the letter offset from alphabetIndex by the slot's distance from
      // charIndex. Example: with 27 letters, alphabetIndex 0 and charIndex 2, slot 0 gets -2,
      // which wraps to 25 ('Z'), and slot 1 gets 26, the space.
      int actualIndex = alphabetIndex + ( i - charIndex );
      if ( actualIndex < 0 ) actualIndex = alphabet.Length + actualIndex;
      if ( actualIndex >= alphabet.Length ) actualIndex = actualIndex % alphabet.Length;
      Debug.Log ("actualIndex: " + actualIndex);
      charKeys[ i ] = string.Empty + alphabet[ actualIndex ];
      Keys[ i ].text = charKeys[ i ];
    }
    Debug.Log ("updateKeys: END");
  }

  public virtual void Start()
  {
    ARGUI_textfield = (ARGuiTextField)ARGUI_textfield_object.GetComponent(typeof(ARGuiTextField));
    updateKeys();
  }

  public virtual void Update()
  {
  }

  public virtual void Main()
  {
  }

}
