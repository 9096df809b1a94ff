using UnityEngine;

[System.Serializable]
public class ToggleKeyboard : MonoBehaviour {

	public GameObject ARGUI_manager_object;
	private ARGuiManager ARGUI_manager;

	// Use this for initialization
	public virtual void Start() {
		ARGUI_manager = (ARGuiManager)(ARGUI_manager_object.GetComponent(typeof(ARGuiManager)));
	}
	
	// Update is called once per frame
	public virtual void Update() {
	
	}

	public virtual void OnMouseUp() {
		// Always passes true, so this control never hides the search UI.
		ARGUI_manager.toggleSearchLocationGUI(true);
	}

	public virtual void Main() {}
}
