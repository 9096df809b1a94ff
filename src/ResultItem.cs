/*
 * Forwards pointer events on a search result row to ARGuiManager with this row's id. invalidated
 * starts true, is cleared on enter and set on exit, so clicks and highlights pass only while the
 * pointer is inside, and exit always clears the highlight.
 */
using UnityEngine;

[System.Serializable]
public class ResultItem : MonoBehaviour {

	public int id;
	public bool invalidated;

	public GameObject ARGUI_manager_object;
	private ARGuiManager ARGUI_manager;

	// Use this for initialization
	public virtual void Start() {
		ARGUI_manager = (ARGuiManager)(ARGUI_manager_object.GetComponent(typeof(ARGuiManager)));
		invalidated = true;
	}
	
	// Update is called once per frame
	public virtual void Update() {
	
	}

	public virtual void OnMouseUp() {
		if (!invalidated)
			ARGUI_manager.OnSelectedResultItem(id);
	}

	public virtual void OnMouseOver() {
		if (!invalidated)
			ARGUI_manager.OnHighlightResultItem(id, true, (float)gameObject.transform.position.y);
	}

	public virtual void OnMouseEnter() {
		invalidated = false;
	}

	public virtual void OnMouseExit() {
		invalidated = true;
		ARGUI_manager.OnHighlightResultItem(id, false, 0.0F);
	}

	public virtual void Main() {}
}
