using UnityEngine;

[System.Serializable]
public class ShowTimeLayer : MonoBehaviour {

	public GameObject ARGUI_manager_object;
	private ARGuiManager ARGUI_manager;

	// Use this for initialization
	public virtual void Start() {
		// The referenced object must carry an ARGuiManager, or taps throw.
		ARGUI_manager = (ARGuiManager)(ARGUI_manager_object.GetComponent(typeof(ARGuiManager)));
	}

	// Update is called once per frame
	public virtual void Update() {

	}

	public virtual void OnMouseUp() {
		// Each tap flips the time layer, so two quick taps cancel out.
		ARGUI_manager.toggleTimeLayer();
	}

	public virtual void Main() {}
}
