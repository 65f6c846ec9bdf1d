using UnityEngine;
using System.Collections;

public class launch : MonoBehaviour
{
	public object project;

	public void FixedUpdate ()
	{
		Vector3 F1 = new Vector3 (1.8f, 0, 0.3f);
		Vector3 F2 = new Vector3 (-1.8f, 0, 0.3f);
		Vector3 M = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
		// One unit from M along the direction halfway between the two markers. With M at the
		// origin, it comes out as (0,0,1).
		Vector3 destination = M + ((F1 - M).normalized + (F2 - M).normalized).normalized;

		// A press starts a launch that lasts 3 seconds, or for as long as the key is held.
		if (Input.GetKey ("up") && !Equals (project, true)){
			project = true;
			StartCoroutine (land ());
		}
						
				if (Equals (project, true)) {

						// Moves at most Time.deltaTime units toward the destination on each
						// physics step.
						rigidbody.position = Vector3.MoveTowards (rigidbody.position, destination, Time.deltaTime);
				} 

	}

	IEnumerator land ()
	{
		yield return new WaitForSeconds (3);
		project = false;
	}
}
