/*
 * While up is held, each physics step restarts Shoot, which moves the rigidbody one step toward a
 * point beside two fixed markers, waits half a second, then sets toggle_launch.
 */
using UnityEngine;
using System.Collections;

public class launch2 : MonoBehaviour
{
	public bool toggle_launch;
	public object F1;
	public object F2;
	public object M;
	public object destination;

	public void FixedUpdate ()
	{
		if (Input.GetKey ("up")) {

			// Stopping by name first means the half-second wait only finishes after up is
			// released.
			StopCoroutine ("Shoot");
			
			StartCoroutine ("Shoot");
		}	
	}

	public IEnumerator Shoot ()
	{
		Vector3 F1 = new Vector3 (1.8f, 0, 0.3f);
		Vector3 F2 = new Vector3 (-1.8f, 0, 0.3f);
		Vector3 M = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
		Vector3 destination = M + ((F1 - M).normalized + (F2 - M).normalized).normalized;


		rigidbody.position = Vector3.MoveTowards (rigidbody.position, destination, Time.deltaTime);




			yield return new WaitForSeconds (0.5f);


		rigidbody.position = transform.position;
		toggle_launch = true;

	}



}
