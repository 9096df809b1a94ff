/*
 * Wraps a TextMesh with set, append, clear and remove-last-character operations, and runs
 * TextMeshFixer.fixLenghtAndSize on the same mesh after each change. Set and append do nothing
 * while the current text length equals TextMeshFixer.veryLastCharsLengthToDisplay, so once that
 * length is reached only clearing or removing a character changes the text through this class.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
	public class ARGuiTextField : MonoBehaviour
	{
		public virtual void Start()
		{
		}
		
		public virtual void Update()
		{
		}
		
		public TextMesh textField;
		
		public virtual void setText(string new_text)
		{
			// The check uses the current text's length, not the length of new_text, and an early
			// return also skips the fixer call.
			if (textField.text.Length == TextMeshFixer.veryLastCharsLengthToDisplay)
			{
				return;
			}
			this.textField.text = new_text;
			TextMeshFixer.fixLenghtAndSize(textField);
		}
		
		public virtual void clearText()
		{
			this.textField.text = string.Empty;
			TextMeshFixer.fixLenghtAndSize(textField);
		}
		
		public virtual void appendText(string append_text)
		{
			if (textField.text.Length == TextMeshFixer.veryLastCharsLengthToDisplay)
			{
				return;
			}
			this.textField.text = this.textField.text + append_text;
			TextMeshFixer.fixLenghtAndSize(textField);
		}
		
		/// <summary>
		/// Leaves an empty text empty.
		/// </summary>
		public virtual void removeCharacter()
		{
			this.textField.text = this.textField.text.Substring(0, Math.Max(0, this.textField.text.Length - 1));
			TextMeshFixer.fixLenghtAndSize(textField);
		}
		
		public virtual void Main()
		{
		}
	}
