/*
 * Forwards a mouse release on this object's collider to the ARApplicationManager found in Start on
 * the assigned object, which then switches the temperature units.
 */
using UnityEngine;

[System.Serializable]
public class CelsiusFahrenheitSwitcher : MonoBehaviour {

	public GameObject AR_application_manager_object;
	private ARApplicationManager AR_application_manager;

	// Use this for initialization
	public virtual void Start() {
		AR_application_manager = (ARApplicationManager)(AR_application_manager_object.GetComponent(typeof(ARApplicationManager)));
	}
	
	// Update is called once per frame
	public virtual void Update() {
	
	}

	public virtual void OnMouseUp() {
		AR_application_manager.switchTemperatureUnits();
	}

	public virtual void Main() {}
}
