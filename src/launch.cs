using UnityEngine;

public class launch : MonoBehaviour
{
	public object project;

	public void FixedUpdate ()
	{
		Vector3 F1 = new Vector3 (1.8f, 0, 0.3f);
		Vector3 F2 = new Vector3 (-1.8f, 0, 0.3f);
		Vector3 M = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
		// A unit direction halfway between the two markers. With M at the origin, it comes out as
		// (0,0,1).
		Vector3 destination = ((F1 - M).normalized + (F2 - M).normalized).normalized;

		if (Input.GetKey ("up")){
			project = true;
		}
						
				if (Equals (project, true)) {

						// Moves at most Time.deltaTime units toward the destination on each
						// physics step.
						rigidbody.position = Vector3.MoveTowards (rigidbody.position, destination, Time.deltaTime);

						new WaitForSeconds (3);
						project = false;
				} 

	}
}
