/*
 * Activates this object, waits the given seconds, then deactivates it; ShowForSeconds must run as
 * a coroutine.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SelfDismissingIcon : MonoBehaviour {

	public virtual IEnumerator  ShowForSeconds(float seconds) {
		gameObject.SetActive(true);
		yield return new WaitForSeconds(seconds);
		gameObject.SetActive(false);

	}

	public virtual void Main() {}
}
