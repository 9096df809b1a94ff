/*
 * Forwards each weather setting to its handler. Sky background, sun or moon, wind and thunder go
 * to manager components that Start looks up on the wired objects, while clouds, rain and snow are
 * shown or hidden by activating objects directly. Start must run before any setter that uses a
 * looked-up manager, or that field is still null. The cloud array and precipitation handling are
 * the two places where one call changes several things at once.
 */
using UnityEngine;

/// <summary>
/// Drives the animated scene from a forecast: sky, sun or moon, clouds, rain, snow, wind and thunder.
/// </summary>
[System.Serializable]
public class WeatherManager : MonoBehaviour
{
	public GameObject sky_background_manager_object;
	private SkyBackgroundManager sky_background_manager;
	public GameObject sun_moon_manager_object;
	private SunMoonManager sun_moon_manager;
	public GameObject wind_manager_object;
	private WindManager wind_manager;
	public GameObject thunder_manager_object;
	private ThunderManager thunder_manager;
	public GameObject rainObject;
	public GameObject snowObject;
	// One cloud object per ARSkyCondition value, in enum order.
	public GameObject[] cloudsObjects;

	public virtual void Start ()
	{
		sky_background_manager = (SkyBackgroundManager)sky_background_manager_object.GetComponent(typeof(SkyBackgroundManager));
		sun_moon_manager = (SunMoonManager)sun_moon_manager_object.GetComponent(typeof(SunMoonManager));
		wind_manager = (WindManager)wind_manager_object.GetComponent(typeof(WindManager));
		thunder_manager = (ThunderManager)thunder_manager_object.GetComponent(typeof(ThunderManager));
	}

	public virtual void setSkyBackground (ARDayTime dayTime )
	{
		sky_background_manager.setSkyBackground(dayTime);
	}

	public virtual void setSunOrMoon (ARDayTime dayTime )
	{
		sun_moon_manager.setSunOrMoon(dayTime);
	}

	public virtual void setSkyCondition (ARSkyCondition sky )
	{
		// Exactly one cloud object stays active, the one whose index equals the enum value; e.g.
		// value 2 shows index 2 and hides the other four.
		for (int i = 0; i < cloudsObjects.Length; i++)
			cloudsObjects[i].SetActive(i == (int)sky);
	}

	public virtual void setPrecipitation (ARPrecipitation precipitation )
	{
		// Any precipitation other than none shows rain, and the thunder manager receives the same
		// value whether or not rain is shown.
		rainObject.SetActive(precipitation != ARPrecipitation.AR_PRECIPITATION_NONE);
		thunder_manager.Play(precipitation);
	}

	public virtual void setSnow (ARSnow snow )
	{
		snowObject.SetActive(snow != ARSnow.AR_SNOW_NONE);
	}

	public virtual void setWind (ARWind wind )
	{
		wind_manager.setWind(wind);
	}

	public virtual void Main ()
	{
	}
}
