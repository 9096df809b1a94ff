/*
 * Draggable cursor that drives an ARGuiCircularKeyboard, which Start fetches from
 * ARGUI_circular_keyboard_object. Dragging keeps the cursor under the pointer at the depth it had
 * when pressed. Entering a named trigger collider pushes or removes a character, stops motion, or
 * starts continuous Next or Previous motion at 0.65 or 0.35. Release returns the cursor to its
 * press position, stops both motions and clears constraintsSet, constraintVertical and
 * constraintHorizontal.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
	public class KeyboardCursorHit : MonoBehaviour
	{
		public virtual void Start()
		{
			this.ARGUI_circular_keyboard = (ARGuiCircularKeyboard)this.ARGUI_circular_keyboard_object.GetComponent(typeof(ARGuiCircularKeyboard));
		}
		
		public GameObject ARGUI_circular_keyboard_object;
		
		private ARGuiCircularKeyboard ARGUI_circular_keyboard;
		
		private Vector2 prevPoint;
		
		public Camera gui_camera;
		
		public bool constraintsSet;
		
		public bool constraintVertical;
		
		public bool constraintHorizontal;
		
		public bool swapXY;
		
		/// <summary>
		/// Each name is tested on its own. KeyboardReset stops both directions in the same way
		/// OnMouseUp does, while the drag goes on.
		/// </summary>
		public virtual void OnTriggerEnter(Collider myTrigger)
		{
			if (myTrigger.gameObject.name == (System.String) "KeyboardPush")
			{
				this.ARGUI_circular_keyboard.PushCharacter();
			}
			if (myTrigger.gameObject.name == (System.String) "KeyboardRemove")
			{
				this.ARGUI_circular_keyboard.RemoveCharacter();
			}
			if (myTrigger.gameObject.name == (System.String) "KeyboardReset")
			{
				this.ARGUI_circular_keyboard.NextStop();
				this.ARGUI_circular_keyboard.PreviousStop();
			}
			if (myTrigger.gameObject.name == (System.String) "KeyboardNext1")
			{
				// The Next1/Prev1 triggers pass 0.65 and the Next2/Prev2 triggers pass 0.35, so
				// the two triggers on each side call the same method with different values.
				this.ARGUI_circular_keyboard.NextCont(0.65f);
			}
			if (myTrigger.gameObject.name == (System.String) "KeyboardNext2")
			{
				this.ARGUI_circular_keyboard.NextCont(0.35f);
			}
			if (myTrigger.gameObject.name == (System.String) "KeyboardPrev1")
			{
				this.ARGUI_circular_keyboard.PreviousCont(0.65f);
			}
			if (myTrigger.gameObject.name == (System.String) "KeyboardPrev2")
			{
				this.ARGUI_circular_keyboard.PreviousCont(0.35f);
			}
		}
		
		private Vector3 originalPosition;
		
		private Vector3 screenPoint;
		
		private Vector3 offset;
		
		public virtual void OnMouseDown()
		{
			this.constraintsSet = false;
			// Saved so OnMouseUp can put the cursor back after the drag.
			this.originalPosition = this.rigidbody.transform.position;
			this.prevPoint = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			this.screenPoint = this.gui_camera.WorldToScreenPoint(this.gameObject.transform.position);
			this.offset = this.gameObject.transform.position - this.gui_camera.ScreenToWorldPoint(new Vector3(this.prevPoint.x, this.prevPoint.y, this.screenPoint.z));
		}
		
		public virtual void OnMouseDrag()
		{
			Vector3 curScreenPoint;
			curScreenPoint = new Vector3();
			float mouseX = UnityEngine.Input.mousePosition.x;
			Vector3 mousePosition = UnityEngine.Input.mousePosition;
			// screenPoint.z is the handle's depth from the press, and z is kept from the current
			// position so the handle stays in its plane.
			curScreenPoint = new Vector3((float) mouseX, (float) mousePosition.y, this.screenPoint.z);
			Vector3 curPosition = this.gui_camera.ScreenToWorldPoint(curScreenPoint);
			this.rigidbody.transform.position = new Vector3(curPosition.x, curPosition.y, (float) this.rigidbody.transform.position.z);
		}
		
		public virtual void OnMouseUp()
		{
			this.rigidbody.transform.position = this.originalPosition;
			// Stopping both directions ends whatever continuous motion a trigger started during
			// the drag.
			this.ARGUI_circular_keyboard.NextStop();
			this.ARGUI_circular_keyboard.PreviousStop();
			this.constraintsSet = false;
			this.constraintVertical = false;
			this.constraintHorizontal = false;
		}
		
		public virtual void Main()
		{
		}
	}
