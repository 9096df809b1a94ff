/*
 * Swaps the sky plane's material texture to suit the time of day, leaving it unchanged for any
 * time value not handled below.
 */
using UnityEngine;

[System.Serializable]
public class SkyBackgroundManager : MonoBehaviour
{
	public Texture2D skyNight;
	public Texture2D skyClear;
	public Texture2D skyDark;
	public GameObject skyPlane;
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void setSkyBackground (ARDayTime dayTime )
	{
		// Morning and noon share the clear sky and afternoon uses the dark one, so only three
		// textures cover four times of day.
		switch(dayTime)
		{
		case ARDayTime.AR_TIME_NIGHT :
			skyPlane.renderer.material.mainTexture = skyNight;
			break;
			
		case ARDayTime.AR_TIME_MORNING :
			skyPlane.renderer.material.mainTexture = skyClear;
			break;
		
		case ARDayTime.AR_TIME_NOON :
			skyPlane.renderer.material.mainTexture = skyClear;
			break;
			
		case ARDayTime.AR_TIME_AFTERNOON:
			skyPlane.renderer.material.mainTexture = skyDark;
			break;
		}
	}
	
	public virtual void Main ()
	{
	}
}
