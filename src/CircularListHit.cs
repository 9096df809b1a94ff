/*
 * Draggable handle that steers an ARGuiCircularList, which Start fetches from
 * ARGUI_circular_list_object. While dragged, the handle follows the pointer in the gui_camera
 * view. Entering a trigger collider named ListNext1/2 or ListPrev1/2 calls NextCont or
 * PreviousCont with 0.65 or 0.35. On release the handle snaps back to where the press began and
 * both directions of motion are stopped.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
	public class CircularListHit : MonoBehaviour
	{
		public virtual void Start()
		{
			this.ARGUI_circular_list = (ARGuiCircularList)this.ARGUI_circular_list_object.GetComponent(typeof(ARGuiCircularList));
		}
		
		public GameObject ARGUI_circular_list_object;
		
		private ARGuiCircularList ARGUI_circular_list;
		
		private Vector2 prevPoint;
		
		public Camera gui_camera;
		
		public virtual void OnTriggerEnter(Collider myTrigger)
		{
			if (myTrigger.gameObject.name == (System.String) "ListNext1")
			{
				this.ARGUI_circular_list.NextCont(0.65f);
			}
			if (myTrigger.gameObject.name == (System.String) "ListNext2")
			{
				this.ARGUI_circular_list.NextCont(0.35f);
			}
			if (myTrigger.gameObject.name == (System.String) "ListPrev1")
			{
				this.ARGUI_circular_list.PreviousCont(0.65f);
			}
			if (myTrigger.gameObject.name == (System.String) "ListPrev2")
			{
				this.ARGUI_circular_list.PreviousCont(0.35f);
			}
		}
		
		private Vector3 originalPosition;
		
		private Vector3 screenPoint;
		
		private Vector3 offset;
		
		public virtual void OnMouseDown()
		{
			// Saved so OnMouseUp can return the handle to this spot.
			this.originalPosition = this.rigidbody.transform.position;
			this.prevPoint = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			// screenPoint.z records the handle's depth from the camera, and OnMouseDrag unprojects
			// the pointer at that same depth.
			this.screenPoint = this.gui_camera.WorldToScreenPoint(this.gameObject.transform.position);
			this.offset = this.gameObject.transform.position - this.gui_camera.ScreenToWorldPoint(new Vector3(this.prevPoint.x, this.prevPoint.y, this.screenPoint.z));
		}
		
		public virtual void OnMouseDrag()
		{
			Vector3 curScreenPoint;
			curScreenPoint = new Vector3();
			float mouseX = UnityEngine.Input.mousePosition.x;
			Vector3 mousePosition = UnityEngine.Input.mousePosition;
			curScreenPoint = new Vector3((float) mouseX, (float) mousePosition.y, this.screenPoint.z);
			Vector3 curPosition = this.gui_camera.ScreenToWorldPoint(curScreenPoint);
			// Only x and y follow the pointer; z is kept, so the handle stays in its plane.
			this.rigidbody.transform.position = new Vector3(curPosition.x, curPosition.y, (float) this.rigidbody.transform.position.z);
		}
		
		public virtual void OnMouseUp()
		{
			this.rigidbody.transform.position = this.originalPosition;
			// Both directions are stopped, which ends any continuous motion a trigger started
			// during the drag.
			this.ARGUI_circular_list.NextStop();
			this.ARGUI_circular_list.PreviousStop();
		}
		
		public virtual void Main()
		{
		}
	}
