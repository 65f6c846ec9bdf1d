/*
 * Each physics step casts a ray from the last touch and prints the name of a hit object tagged
 * "mask" within 20 units.
 */
using System;

[Serializable]
public class touchable : UnityEngine.MonoBehaviour {

	public UnityEngine.RaycastHit hit;

	public virtual void FixedUpdate () {
		int i = 0;
		 UnityEngine.Touch onetouch = new UnityEngine.Touch ();
		 UnityEngine.Ray ray = new UnityEngine.Ray ();
		// Every pass overwrites ray, so only the last touch's ray reaches the raycast below.
		while (i < ( UnityEngine.Input.touchCount )) {
			onetouch = UnityEngine.Input.GetTouch( i );
			ray = UnityEngine.Camera.main.ScreenPointToRay (onetouch.position);
			i++;
		}
		if(UnityEngine.Physics.Raycast( ray, out this.hit, 20f) && hit.transform.tag == "mask")
		UnityEngine.MonoBehaviour.print (hit.transform.name);
	}

	public virtual void Main () {}
}
