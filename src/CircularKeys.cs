/*
 * Fills a five-slot window of letters taken from a circular alphabet, with the letter at
 * alphabetIndex placed in slot charIndex (2, the middle). updateKeys maps each slot i to
 * alphabetIndex + i - charIndex and wraps the result once at either end.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
	public class CircularKeys : MonoBehaviour
	{
		public CircularKeys()
		{
			this.alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
			this.charKeys = new string[5];
			this.charIndex = 2;
		}
		
		public virtual void Start()
		{
		}
		
		public virtual void Update()
		{
		}
		
		public string alphabet;
		
		public string[] charKeys;
		
		public int charIndex;
		
		public int alphabetIndex;
		
		public virtual void updateKeys()
		{
			UnityEngine.Debug.Log((object) "updateKeys: BEGIN");
			int i = 0;
			while (i < ((System.Array)this.charKeys).Length)
			{
				// Example: alphabetIndex 0 and charIndex 2 give offsets -2 to 2, and slot 0 wraps
				// to 26 - 2 = 24, so the slots read Y Z A B C. Only one wrap is applied, so
				// alphabetIndex must stay within 0 to 25.
				int actualIndex = this.alphabetIndex + (i - this.charIndex);
				if (actualIndex < 0)
				{
					actualIndex = this.alphabet.Length + actualIndex;
				}
				if (actualIndex >= this.alphabet.Length)
				{
					actualIndex = actualIndex - this.alphabet.Length;
				}
				UnityEngine.Debug.Log((object) RuntimeServices.op_Addition((System.String) "actualIndex: ", (object) actualIndex));
				this.charKeys[i] = string.Empty + this.alphabet[actualIndex];
				i += 1;
			}
			UnityEngine.Debug.Log((object) "updateKeys: END");
		}
		
		public virtual void Main()
		{
		}
	}
