/*
 * Swaps the GUITexture's texture to rollOverTexture when the pointer enters, and the exit handler
 * leaves it in place. Unity runs an IEnumerator OnMouseUp as a coroutine, and this one only waits
 * 1.1 seconds.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
	public class GUITextureMouse : MonoBehaviour
	{
		public Texture2D rollOverTexture;
		
		public string levelToLoad;
		
		public virtual void OnMouseEnter()
		{
			this.guiTexture.texture = this.rollOverTexture;
		}
		
		public virtual void OnMouseExit()
		{
		}
		
		public virtual void Start()
		{
		}
		
		public virtual void Update()
		{
		}
		
		public virtual void OnMouseDown()
		{
		}
		
		public virtual IEnumerator OnMouseUp()
		{
			yield return (object) new WaitForSeconds(1.1f);
		}
		
		public virtual void OnMouseDrag()
		{
			Vector3 curScreenPoint;
			curScreenPoint = new Vector3();
			curScreenPoint = UnityEngine.Input.mousePosition;
		}
		
		public virtual void Main()
		{
		}
	}
