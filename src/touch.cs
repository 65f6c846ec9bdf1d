/*
 * Drags this object with one finger: while the first touch moves over a collider named "mover",
 * the touch's screen movement becomes a local translation.
 */
using System;

[Serializable]
public class touch : UnityEngine.MonoBehaviour {

	public virtual void FixedUpdate () {
		if (( UnityEngine.Input.touchCount ) > 0) {
			 UnityEngine.Ray ray = new UnityEngine.Ray ();
			UnityEngine.RaycastHit hit = new UnityEngine.RaycastHit ();
			// Only touch 0 is used, and every collider its ray hits is logged by name before the
			// name test.
			ray = UnityEngine.Camera.main.ScreenPointToRay (( UnityEngine.Input.GetTouch( 0 ).position ));
			if(UnityEngine.Physics.Raycast( ray.origin, ray.direction, out hit ))
			{
				UnityEngine.Debug.Log (hit.collider.name);
				if(hit.collider.name == "mover")
				{
					if ( UnityEngine.Input.GetTouch( 0 ).phase  == ( UnityEngine.TouchPhase.Moved ))
					{
						 UnityEngine.Vector2 deltaposition = new UnityEngine.Vector2 ();
						deltaposition = UnityEngine.Input.GetTouch( 0 ).deltaPosition;
						// Screen pixels are scaled by 0.01, so a 50 pixel swipe to the right moves
						// 0.5 along local x, and vertical finger movement maps to z.
						this.transform.Translate (deltaposition.x * 0.01f, 0f, deltaposition.y * 0.01f);
					}
				}
			}
		}
	}

	public virtual void Main () {}
}
