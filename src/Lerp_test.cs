/*
 * Grows the scale from 0 to 5, stopping about 0.83 seconds in when Lerp's clamped t reaches 1.
 */
using UnityEngine;
[System.Serializable]
public class Lerp_test : MonoBehaviour {
	public float a = 10;
	public void  Update (){
		a -= 1 * Time.deltaTime;
		var timespeed = 1.2f;	
		transform.localScale = new Vector3(Mathf.Lerp(0f , 5f , timespeed * Time.time ) ,Mathf.Lerp(0f,5f ,timespeed * Time.time ) ,Mathf.Lerp(0f , 5f , timespeed * Time.time) );
	}
}
