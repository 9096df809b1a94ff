using UnityEngine;
using System;

/// <summary>
/// Drags the object in the plane of gui_camera and snaps it back when released.
/// </summary>
[System.Serializable]
public class ARGUI_circular_drag:MonoBehaviour
{
  public GameObject ARGUI_manager_object;
  private ARGuiManager ARGUI_manager;
  private bool picked;
  // angle whos the cylinder has been rotated (in degree)
  private float total_angle;
  // last angle from the center of the cylinder
  private float last_angle;
  // angle with the last update
  private float delta_angle;
  // frames counters
  private int counter;
  private bool isTouchDevice;
  // angle rotation speed
  private float speed = 0.001f;
  private Vector2 prevPoint;
  public Vector3 originalPosition;
  // Trail renderer reference
  private TrailRenderer trail;
  public float radius;
  public ParticleEmitter emitter;
  private Vector3 screenPoint; // Defines the screen space of the 3D object to calculate deltas
  // local position for drag deltas
  private Vector3 offset;
  public Camera gui_camera;

  public virtual void Awake()
  {
    if (Application.platform == RuntimePlatform.IPhonePlayer) isTouchDevice = true;
    else isTouchDevice = false;
  }

  public virtual void  Start()
  {
    ARGUI_manager = (ARGuiManager)ARGUI_manager_object.GetComponent(typeof(ARGuiManager));
    counter = 0;
  }

  public virtual void Update()
  {
  }

  public virtual void OnMouseDown()
  {
    // store the current screen position of the object
    originalPosition = rigidbody.transform.position;
    // clear prev Point
    prevPoint = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
    screenPoint = gui_camera.WorldToScreenPoint(gameObject.transform.position);
    // Store Offset when you first click (Local)
    offset = gameObject.transform.position - gui_camera.ScreenToWorldPoint(new Vector3 (prevPoint.x, prevPoint.y, screenPoint.z));
    // Radius is the planar distance from the press point to the object's position. The z
    // difference is ignored.
    radius = Mathf.Sqrt(offset.x * offset.x + offset.y * offset.y);
    emitter.emit = true;
  }

  public virtual void OnMouseUp()
  {
    picked = false;
	  emitter.emit = false;
    // Returns the object to where the drag began.
    rigidbody.transform.position = originalPosition;
  }

  public virtual void OnMouseDrag()
  {
    Vector3 curPosition;
    curPosition = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

    // Move the object to the click
    Vector3 position_world = gui_camera.ScreenToWorldPoint(curPosition);
    // find the angle between the prev and current point
    float angle = default(float);
    angle = Mathf.Atan2 (position_world.y, position_world.x ) * 57.29578f; // 57.29578 - to degrees

    // Keeps the original z so the object stays at the same depth in front of the camera.
    rigidbody.transform.position = new Vector3 (position_world.x, position_world.y, rigidbody.transform.position.z);
  }

  public virtual void Main()
  {
  }

}
