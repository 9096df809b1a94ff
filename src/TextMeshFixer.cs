/*
 * Holds static length thresholds and character sizes for text meshes, plus fixLenghtAndSize, which
 * leaves text of up to 17 characters as it is and cuts longer text to its first 16 characters
 * followed by "...".
 */
using System;
using UnityEngine;

[System.Serializable]
public class TextMeshFixer {

	public static int defaultCharsLengthToDisplay = 8;
	public static int firstCharsLengthToDisplay = 11;
	public static int secondCharsLengthToDisplay = 14;
	public static int thirdCharsLengthToDisplay = 17;
	public static int forthCharsLengthToDisplay = 20;
	public static int lastCharsLengthToDisplay = 26;
	public static int veryLastCharsLengthToDisplay = 32;

	public static float defaultCharacterSize = 0.05F;
	public static float firstCharacterSize = 0.04F;
	public static float secondCharacterSize = 0.03F;
	public static float thirdCharacterSize = 0.025F;
	public static float forthCharacterSize = 0.02F;
	public static float lastCharacterSize = 0.015F;

	public static void fixLenghtAndSize(TextMesh textField) {
		// E.g. a 20-character text becomes 16 characters plus "...", 19 in all.
		if (textField.text.Length > 17) {
			textField.text = (textField.text).Substring(0, (18-2));
			textField.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(textField.text, "...");
		}
	}
}
