/*
 * Moves this object along x or z with the arrow keys, writing the stored value into the position
 * before stepping it by 0.05.
 */
using UnityEngine;

public class keyboard : MonoBehaviour {
	public float z = 0.5f;
	public float x;
	public void Update ()
	{
		if(Input.GetKey("up"))
		{
			
			
		}
		if(Input.GetKey("down"))
		{
			Vector3 pos = transform.position;
			// For example, the first frame with down held sets z to 0.5, then z becomes 0.45.
			pos.z = z;
			transform.position = pos;
			z -= 0.05f;
		}
		if(Input.GetKey("right"))
		{
			Vector3 pos = transform.position;
			pos.x = x;
			transform.position = pos;
			x += 0.05f;
		}
		if(Input.GetKey("left"))
		{
			Vector3 pos = transform.position;
			pos.x = x;
			transform.position = pos;
			x -= 0.05f;
		}
	}
}
