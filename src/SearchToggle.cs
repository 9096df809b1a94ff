/*
 * Handles a click on the search control: in the free version it shows the buy ad, otherwise it
 * reads the location mode from ARApplicationManager. From NO_LOCATION or CURRENT_LOCATION it calls
 * toggleSearchLocation(); from SEARCH_LOCATION it first sets CURRENT_LOCATION, then calls
 * toggleSearchLocation(false). Any other mode does nothing.
 */
using UnityEngine;

[System.Serializable]
public class SearchToggle : MonoBehaviour {

	public GameObject AR_application_manager_object;
	private ARApplicationManager AR_application_manager;

	public GameObject ARGUI_manager_object;
	private ARGuiManager ARGUI_manager;

	/// <summary>
	/// Read again on every click.
	/// </summary>
	private LocationMode currentLocationMode;

	// Use this for initialization
	public virtual void Start() {
		AR_application_manager = (ARApplicationManager)(AR_application_manager_object.GetComponent(typeof(ARApplicationManager)));
		ARGUI_manager = (ARGuiManager)(ARGUI_manager_object.GetComponent(typeof(ARGuiManager)));
	}

	// Update is called once per frame
	public virtual void Update() {

	}

	public virtual void OnMouseUp() {
		if (ARGUI_manager.freeVersion)
			ARGUI_manager.showBuyFullVersionAd();
		else {
			currentLocationMode = AR_application_manager.getCurrentLocationMode();
			if (currentLocationMode == LocationMode.NO_LOCATION || currentLocationMode == LocationMode.CURRENT_LOCATION) {
				AR_application_manager.toggleSearchLocation();
			} else if (currentLocationMode == LocationMode.SEARCH_LOCATION) {
				AR_application_manager.setCurrentLocationMode(LocationMode.CURRENT_LOCATION);
				AR_application_manager.toggleSearchLocation(false);
			}
		}
	}

	public virtual void Main() {}
}
