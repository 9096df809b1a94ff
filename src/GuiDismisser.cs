/*
 * Each mouse release toggles the ARGuiManager's GUI, starting from hidden. The time layer is
 * turned on whenever the GUI is shown; hiding leaves it as it is.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
	public class GuiDismisser : MonoBehaviour
	{
		public GameObject ARGUI_manager_object;
		
		private ARGuiManager ARGUI_manager;
		
		private bool guiStatus;
		
		public virtual void Start()
		{
			this.ARGUI_manager = (ARGuiManager)this.ARGUI_manager_object.GetComponent(typeof(ARGuiManager));
			this.guiStatus = false;
		}
		
		public virtual void OnMouseUp()
		{
			this.guiStatus = !this.guiStatus;
			this.ARGUI_manager.showGui(this.guiStatus);
			if (this.guiStatus)
			{
				this.ARGUI_manager.toggleTimeLayer(true);
			}
		}
		
		public virtual void Main()
		{
		}
	}
