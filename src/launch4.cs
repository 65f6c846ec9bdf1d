/*
 * Once Main runs, LaunchProjectile repeats every 0.1 seconds after a 2-second delay, moving the
 * rigidbody toward a point beside two fixed markers.
 */
using UnityEngine;

public class launch4 : MonoBehaviour
{
	public bool toggle_launch;
	public object F1;
	public object F2;
	public object M;
	public object destination;

	public void LaunchProjectile ()
	{
		Vector3 speed = rigidbody.velocity;

		Vector3 F1 = new Vector3 (1.8f, 0, 0.3f);
		Vector3 F2 = new Vector3 (-1.8f, 0, 0.3f);
		Vector3 M = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
		Vector3 destination = M + ((F1 - M).normalized + (F2 - M).normalized).normalized;
		// MoveTowards moves at most Time.deltaTime units per call and stops at destination, never
		// past it.
		rigidbody.position = Vector3.MoveTowards (rigidbody.position, destination, Time.deltaTime);

	}
	
	public void Main ()
	{
		
		if (Input.GetKey ("up")) {
		}
		InvokeRepeating ("LaunchProjectile", 2, 0.1F);
	}
	
	
	
}
