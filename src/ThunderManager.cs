/*
 * Plays thunder on a random schedule whose loudness and spacing follow the precipitation level.
 * Play picks a clip, ends any previous schedule and starts one coroutine that waits a random time,
 * picks a random pitch and plays the clip. The shared isPlaying flag keeps that loop alive until
 * the level drops to none. Start must run before Play, because it caches the AudioSource.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ThunderManager : MonoBehaviour
{
	public AudioClip clipThunderMedium;
	public AudioClip clipThunderStrong;
	public float randomPitch;
	public float randomWaitingTime;
	private AudioSource thunderManagerAudio;
	private bool isPlaying;
	public virtual void Start ()
	{
		// The AudioSource must sit on the same GameObject; without it the later calls on this
		// field throw.
		thunderManagerAudio = (AudioSource)GetComponent ( "AudioSource" );
		thunderManagerAudio.Stop ();
	}
	
	public virtual void Play (ARPrecipitation precipitation )
	{
		// Each case calls StopAllCoroutines first, so only one thunder loop runs, even when Play
		// is called repeatedly.
		switch ( precipitation )
		{
		case ARPrecipitation.AR_PRECIPITATION_NONE :
			isPlaying = false;
			StopAllCoroutines () ;
			StopPlaying ();
			break;
		
		case ARPrecipitation.AR_PRECIPITATION_ISOLATED:
			isPlaying = false;
			StopAllCoroutines () ;
			thunderManagerAudio.clip = clipThunderMedium;
			isPlaying = true;
			// For isolated storms, pitch is 0.95 to 1.25 and waits are 27.45 to 59.65 seconds;
			// wetter levels widen the pitch range and shorten the waits.
			StartCoroutine ( PlayWithPitchAndFrequency (0.95f, 1.25f, 27.45f, 59.65f) ) ;
			break;
			
		case ARPrecipitation.AR_PRECIPITATION_SCATTERED:
			isPlaying = false;
			StopAllCoroutines () ;
			thunderManagerAudio.clip = clipThunderMedium;
			isPlaying = true;
			StartCoroutine ( PlayWithPitchAndFrequency (0.75f, 1.65f, 24.45f, 53.65f) ) ;
			break;
			
		case ARPrecipitation.AR_PRECIPITATION_LIKELY:
			isPlaying = false;
			StopAllCoroutines () ;
			thunderManagerAudio.clip = clipThunderStrong;
			isPlaying = true;
			StartCoroutine ( PlayWithPitchAndFrequency (0.65f, 1.65f, 15.50f, 39.65f) ) ;
			break;
			
		case ARPrecipitation.AR_PRECIPITATION_VERY_LIKELY:
			isPlaying = false;
			StopAllCoroutines () ;
			thunderManagerAudio.clip = clipThunderStrong;
			isPlaying = true;
			StartCoroutine ( PlayWithPitchAndFrequency (0.45f, 1.85f, 9.95f, 26.65f) ) ;
			break;
		}
	}
	
	/// <summary>
	/// Only silences the current clip; isPlaying stays true, so a running loop can play again on
	/// its next cycle.
	/// </summary>
	public virtual void Stop ()
	{
		thunderManagerAudio.Stop ();
	}
	
	public virtual void StopPlaying ()
	{
		thunderManagerAudio.Stop ();
	}
	
	public virtual IEnumerator PlayWithPitchAndFrequency ( float minPitch , float maxPitch , float minWaitingTime , float maxWaitingTime)
	{
		// The first wait happens before any sound, so thunder never starts the moment Play is
		// called.
		randomWaitingTime = Random.Range ( minWaitingTime, maxWaitingTime);
		
		while ( isPlaying )
		{
			yield return new WaitForSeconds ( randomWaitingTime );
			randomPitch = Random.Range ( minPitch, maxPitch);
			thunderManagerAudio.pitch = randomPitch;
			randomWaitingTime = Random.Range ( minWaitingTime, maxWaitingTime); 
			// A clip still sounding is not restarted; that cycle is skipped and only the pitch and
			// next wait change.
			if ( ! thunderManagerAudio.isPlaying && isPlaying )
				thunderManagerAudio.Play ();
		}
	}
	
	public virtual void Main ()
	{
	}
}
