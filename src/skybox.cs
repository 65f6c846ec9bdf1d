/*
 * Rotates its object every frame by the speed vector, taken as Euler angles in degrees.
 */
using System;
using UnityEngine;
[Serializable]
public class skybox  : MonoBehaviour
{
	public Vector3 speed = new Vector3(1,0,0);
		public virtual void Update()
	{
		transform.Rotate(speed);
		
	}
}
