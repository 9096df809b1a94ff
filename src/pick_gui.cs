/*
 * Each frame takes a screen point, the first touch on iPhone builds or the mouse position
 * elsewhere. When mouse button 0 goes down, it casts a ray from the main camera through that point
 * against this object's own collider, out to 100 units.
 */
using UnityEngine;

[System.Serializable]
public class pick_gui : MonoBehaviour {

	public float speed = 3f;
	public float rotateSpeed = 10f;
	
	private bool isTouchDevice;
	

	public virtual void Awake()
	{
		// Only the iPhone player counts as touch; every other platform reads the mouse.
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			isTouchDevice = true;
		}
		else
		{
			isTouchDevice = false;
		}
	}
	
	public virtual void Start () {
	}
	
	public virtual void Update () {
		
		bool checkTap = false;
		Vector3 nonTouchTapPos = Vector3.zero;
		
		if( isTouchDevice )
		{
			checkTap = Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began;
			if (Input.touchCount > 0)
			{
				nonTouchTapPos = Input.GetTouch(0).position;
			}
		}
		else
		{
			checkTap = Input.GetMouseButtonDown(0);
			nonTouchTapPos = Input.mousePosition;
		}
		
		if (Input.GetMouseButtonDown(0)) 
		{
			Ray ray = Camera.main.ScreenPointToRay (nonTouchTapPos );
			RaycastHit hit;
    
			if ( collider.Raycast (ray, out hit, 100))
			{
			}
		}
	}
	
	public virtual void Main () {
		
	}
		
}
