/*
 * Turns the order in which this object's trigger meets three named markers into carousel steps.
 * The state field records which marker was passed first (the _0 states) and whether the sweep went
 * on to the other side marker (the _1 states). Reaching the origin marker from a _1 state calls
 * the manager's next or previous handler. Releasing the mouse or an ABORT action resets the state
 * to ZERO. Start must run first, because it looks up the ARGuiManager.
 */
using UnityEngine;

[System.Serializable]
public class ARCursorHit:MonoBehaviour
{
  public GameObject ARGUI_manager_object;
  private ARGuiManager ARGUI_manager;
  private HitState state;

  public virtual void OnTriggerEnter(Collider myTrigger)
  {
    // Check if the cursor of the carousel has been touched with the cursor hit next
    if (myTrigger.gameObject.name == "CursorHit_Prev") PerformAction (HitAction.PASSED_PREV);
    if (myTrigger.gameObject.name == "CursorHit_Next") PerformAction (HitAction.PASSED_NEXT);
    if (myTrigger.gameObject.name == "CursorHit_Zero") PerformAction (HitAction.PASSED_ORIGIN);
  }

  public virtual void OnMouseUp()
  {
    // Lifting the mouse discards any half-finished sweep.
    Reset ();
  }

  public virtual void PerformAction ( HitAction action )
  {
    // Example: passing Prev, then Next, then Zero moves the state from ZERO to NEXT_0, then
    // NEXT_1, and the origin then calls Next.
    switch ( action )
    {
      case HitAction.PASSED_ORIGIN:
        // Coming back to the origin without completing a sweep only returns the state to ZERO.
        if ( HitState.ZERO == state || HitState.NEXT_0 == state || HitState.PREV_0 == state ) state = HitState.ZERO;
        else if ( HitState.NEXT_1 == state ) { state = HitState.ZERO; Next (); }
        else if ( HitState.PREV_1 == state ) { state = HitState.ZERO; Previous (); }
        else Debug.Log ("WARNING: HitAction not valid in current HitState");
        break;
      case HitAction.PASSED_PREV:
        // Passing Prev from ZERO or any NEXT state starts again at NEXT_0; from a PREV state it
        // completes PREV_1.
        if ( HitState.ZERO == state || HitState.NEXT_0 == state || HitState.NEXT_1 == state ) state = HitState.NEXT_0;
        else if ( HitState.PREV_0 == state || HitState.PREV_1 == state ) state = HitState.PREV_1;
        else Debug.Log ("WARNING: HitAction not valid in current HitState");
        break;
      case HitAction.PASSED_NEXT:
        // This mirrors the Prev case: passing Next from ZERO or a PREV state starts PREV_0; from a
        // NEXT state it completes NEXT_1.
        if ( HitState.ZERO == state || HitState.PREV_0 == state || HitState.PREV_1 == state ) state = HitState.PREV_0;
        else if ( HitState.NEXT_0 == state || HitState.NEXT_1 == state ) state = HitState.NEXT_1;
        else Debug.Log ("WARNING: HitAction not valid in current HitState");
        break;
      case HitAction.ABORT:
        Reset ();
        break;
    }
  }

  public virtual void Next ()
  {
    ARGUI_manager.OnNextCursorHit();
  }

  public virtual void Previous ()
  {
    ARGUI_manager.OnPrevCursorHit();
  }

  public virtual void Reset ()
  {
    state = HitState.ZERO;
  }

  public virtual void Start()
  {
    ARGUI_manager = (ARGuiManager)ARGUI_manager_object.GetComponent(typeof(ARGuiManager));
    Reset ();
  }

  public virtual void Main()
  {
  }

}
