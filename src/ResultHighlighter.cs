/*
 * Hides the highlighter once it has stayed at one height for timer seconds: ShowHighlighter
 * records the time and height, and each CheckForDismission call restarts the countdown if the
 * height changed.
 */
using UnityEngine;

[System.Serializable]
public class ResultHighlighter : MonoBehaviour {
	 
	public float elapsed;
	public float prev_y;
	public float timer = 5;
	public GameObject highlighter;


	public virtual void ShowHighlighter() {
		elapsed = (float)Time.time;
		prev_y = (float)highlighter.transform.position.y;
	}

	public virtual void CheckForDismission() {
		if (((float)prev_y) == ((float)highlighter.transform.position.y)) {
			if (((float)(Time.time - elapsed)) >= ((float)timer))
				highlighter.SetActive(false);
		} else {
			elapsed = (float)Time.time;
			prev_y = (float)highlighter.transform.position.y;
		}
	}

	public virtual void Main() {}
}
