/*
 * Plays a wind loop matched to the wind strength, using the AudioSource on the same GameObject,
 * which Start caches and silences. Light wind means silence. Each stronger level sets its clip and
 * starts playback, so setWind must run after Start.
 */
using UnityEngine;

[System.Serializable]
public class WindManager : MonoBehaviour
{
	public AudioClip clipWindWeak;
	public AudioClip clipWindMedium;
	public AudioClip clipWindStrong;
	private AudioSource windManagerAudio;
	public virtual void Start ()
	{
		windManagerAudio = (AudioSource)GetComponent ( "AudioSource" );
		windManagerAudio.Stop ();
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void setWind (ARWind wind )
	{
		switch ( wind )
		{
		// Light wind is the only level that stops the sound instead of choosing a clip.
		case ARWind.AR_WIND_LIGHT:
			windManagerAudio.Stop ();
			break;
			
		case ARWind.AR_WIND_BREEZE:
			windManagerAudio.clip = clipWindWeak;
			// Play restarts the clip from the beginning, even if the same clip was already
			// playing.
			windManagerAudio.Play ();
			break;
			
		case ARWind.AR_WIND_WINDY:
			windManagerAudio.clip = clipWindMedium;
			windManagerAudio.Play ();
			break;
		
		case ARWind.AR_WIND_VERY_WINDY:
			windManagerAudio.clip = clipWindStrong;
			windManagerAudio.Play ();
			break;
		
		// Strong wind reuses the very-windy clip, so those two levels sound the same.
		case ARWind.AR_WIND_STRONG:
			windManagerAudio.clip = clipWindStrong;
			windManagerAudio.Play ();
			break;
		}
	}

	public virtual void Main ()
	{
	}
}
