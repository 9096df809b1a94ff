/*
 * Each frame shortens this object's TextMesh once its text reaches maxLenghtToDisplay: to that
 * length when truncate is set, otherwise to three fewer characters plus "...".
 */
using UnityEngine;

[System.Serializable]
public class TextFieldLenghFixer : MonoBehaviour {

	public int maxLenghtToDisplay = 24;
	private TextMesh textField;
	public string originalText;
	public bool truncate;

	// Use this for initialization
	public virtual void Start() {
		textField = (TextMesh)(GetComponent(typeof(TextMesh)));
	}

	// Update is called once per frame
	public virtual void Update() {
		// With 24, a 30-character text becomes 21 characters plus "...", 24 in all, and stays so.
		if (((int)textField.text.Length) >= ((int)maxLenghtToDisplay)) {
			if (truncate)
				textField.text = (textField.text).Substring(0, maxLenghtToDisplay);
			else {
				textField.text = (textField.text).Substring(0, ((int)maxLenghtToDisplay - 3));
				textField.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(textField.text, "...");
			}
		}
	}

	public virtual void Main() {}
}
