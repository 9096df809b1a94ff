/*
 * Turns the sun and moon objects on or off to suit the time of day, so exactly one of them is
 * shown.
 */
using UnityEngine;

[System.Serializable]
public class SunMoonManager : MonoBehaviour
{
	public GameObject SunObject;
	public GameObject MoonObject;
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void setSunOrMoon (ARDayTime dayTime )
	{
		// Only night shows the moon; any time value not listed leaves both objects exactly as they
		// were.
		switch ( dayTime )
		{
		case ARDayTime.AR_TIME_NIGHT :
			SunObject.SetActive ( false );
			MoonObject.SetActive ( true );
			break;
			
		case ARDayTime.AR_TIME_MORNING :
			SunObject.SetActive ( true );
			MoonObject.SetActive ( false );
			break;
		
		case ARDayTime.AR_TIME_NOON :
			SunObject.SetActive ( true );
			MoonObject.SetActive ( false );
			break;
			
		case ARDayTime.AR_TIME_AFTERNOON:
			SunObject.SetActive ( true );
			MoonObject.SetActive ( false );
			break;
		}
	}
	
	public virtual void Main ()
	{
	}
}
