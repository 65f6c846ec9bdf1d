/*
 * Moves two paint collider objects and a jelly object along smooth sine paths around the x and z
 * positions recorded in Start. Speed multiplies time in the second x wave and in the jelly's z
 * wave. Objects with any other name stay put.
 */
using System;
using UnityEngine;
[Serializable]
public class sin_location : MonoBehaviour {
	public float init_pos_x;
	public float init_pos_z;
	
	
	public int speed;
	
	// Use this for initialization
	public virtual void Start () {
	 init_pos_x = transform.position.x;
	 init_pos_z = transform.position.z;
	}
	    
	// Update is called once per frame 
	public virtual void Update () { 
	
	if(name == "paint_collider" || name == "paint_collider2"){
   // x stays within 1 unit of its start, because each sine lies in -1..1 and their sum is halved;
   // z swings by up to 1.
   var x = init_pos_x + 0.5F * (Mathf.Sin(Time.time)+ Mathf.Sin(speed*Time.time));
 
   Vector3 posX = transform.localPosition;
   posX.x = x;
   transform.localPosition = posX;
   
   var z = init_pos_z + 1.0F * Mathf.Sin(Time.time);
   Vector3 posZ = transform.localPosition;
   posZ.z = z;
   transform.localPosition = posZ;
	}
	
	
	if(name =="jelly")
	{
	var z2 = init_pos_z + 0.8F * Mathf.Sin(speed*Time.time);
	Vector3 posZ2 = transform.localPosition;
	posZ2.z = z2;
	transform.localPosition = posZ2;
	}
	
}
}
