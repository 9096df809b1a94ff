using UnityEngine;
using System.Collections;

/// <summary>
/// Starts the phone's location services and reports the outcome and the position to the application
/// manager.
/// </summary>
[System.Serializable]
public class LocationManager : MonoBehaviour
{
	public GameObject AR_application_manager_object;
	private ARApplicationManager AR_application_manager;
	public string errorMessage = string.Empty;
	public int maxWait = 20;

	public virtual IEnumerator startLocationServices ()
	{
		if (null == AR_application_manager)
			AR_application_manager = (ARApplicationManager)AR_application_manager_object.GetComponent(typeof(ARApplicationManager));

		if (!Input.location.isEnabledByUser)
		{
			errorMessage = "location services not enabled by the user.";
			AR_application_manager.onInitLocationServices(false);
			yield break;
		}

		Input.location.Start();
		// Waits in 1 second steps while the service initialises, up to maxWait seconds.
		int waited = 0;
		while (Input.location.status == LocationServiceStatus.Initializing && waited < maxWait)
		{
			yield return new WaitForSeconds(1);
			waited++;
		}

		if (Input.location.status != LocationServiceStatus.Running)
		{
			errorMessage = Input.location.status == LocationServiceStatus.Initializing ? "timed out." : "unable to determine the device location.";
			AR_application_manager.onInitLocationServices(false);
			yield break;
		}

		AR_application_manager.onInitLocationServices(true);
		AR_application_manager.onNewLocationInfoAvailable(Input.location.lastData);
	}

	public virtual void Main ()
	{
	}
}
