/*
 * Once Main runs, LaunchProjectile repeats after 2 seconds at a very short interval, each call
 * stepping the rigidbody toward one unit along the bisector of directions to two markers.
 */
using UnityEngine;

public class launch3 : MonoBehaviour
{
	public bool toggle_launch;
	public object F1;
	public object F2;
	public object M;
	public object destination;

	public void LaunchProjectile ()
		{

			Vector3 F1 = new Vector3 (1.8f, 0, 0.3f);
			Vector3 F2 = new Vector3 (-1.8f, 0, 0.3f);
			Vector3 M = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
			Vector3 destination = M + ((F1 - M).normalized + (F2 - M).normalized).normalized;
			rigidbody.position = Vector3.MoveTowards (rigidbody.position, destination, Time.deltaTime);

		}
			

	public void Main ()
	{

		if (Input.GetKey ("up")) {
		}
		// Each call to Main adds another repeating schedule.
		InvokeRepeating ("LaunchProjectile", 2, 0.0001F);
	}



}
