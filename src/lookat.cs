/*
 * Each frame, copies the camera quaternion's y component into local rotation.
 */
using UnityEngine;

public class lookat : MonoBehaviour {

public GameObject cam;
public void Update () {

	float rot = cam.transform.rotation.y; 
	var rotation = transform.localRotation;
	rotation.y = rot;
	transform.localRotation = rotation;
}
}
