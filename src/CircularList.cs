/*
 * Shows a five-entry window of a circular string list centred on entriesIndex. updateEntries
 * copies entries[entriesIndex-2] through entries[entriesIndex+2] into displayedEntries, wrapping
 * past either end. OnGUI draws a button that refreshes the window and logs each displayed entry.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
	public class CircularList : MonoBehaviour
	{
		public CircularList()
		{
			this.displayedEntries = new string[5];
		}
		
		public virtual void Start()
		{
		}
		
		public virtual void Update()
		{
		}
		
		public string[] entries;
		
		public string[] displayedEntries;
		
		public int entriesIndex;
		
		public virtual void updateEntries()
		{
			UnityEngine.Debug.Log((object) "updateEntries: BEGIN");
			int elementsInList = 5;
			int centralElement = elementsInList / 2;
			int i = 0;
			while (i < ((System.Array)this.displayedEntries).Length)
			{
				// Example: 3 entries and entriesIndex 0 give indices -2 to 2, which wrap to 1, 2,
				// 0, 1, 2. Only one wrap is applied, so this needs at least two entries and
				// entriesIndex within 0 to length-1.
				int actualIndex = this.entriesIndex + (i - centralElement);
				if (actualIndex < 0)
				{
					actualIndex = ((System.Array)this.entries).Length + actualIndex;
				}
				if (actualIndex >= ((System.Array)this.entries).Length)
				{
					actualIndex = actualIndex - ((System.Array)this.entries).Length;
				}
				UnityEngine.Debug.Log((object) RuntimeServices.op_Addition((System.String) "actualIndex: ", (object) actualIndex));
				this.displayedEntries[i] = string.Empty + this.entries[actualIndex];
				i += 1;
			}
			UnityEngine.Debug.Log((object) "updateEntries: END");
		}
		
		public virtual void OnGUI()
		{
			if (GUI.Button(new Rect(120f, 120f, 100f, 100f), (System.String) "Update List"))
			{
				this.updateEntries();
				UnityEngine.Debug.Log((object) "entries: ");
				int i = 0;
				System.String[] strings = displayedEntries;
				int len = ((System.Array)strings).Length;
				for (; i < len; i++)
				{
					UnityEngine.Debug.Log((object) strings[i]);
				}
			}
		}
		
		public virtual void Main()
		{
		}
	}
