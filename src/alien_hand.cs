/*
 * Swings its y rotation between -90 and 90 degrees as a sine of its x position.
 */
using UnityEngine;

[System.Serializable] public class alien_hand : MonoBehaviour
{
	public  Transform target ;
	public void  Update (){
			
			var r = 90 * Mathf.Sin(transform.position.x);
			var t = transform.eulerAngles ;
			t.y = r ;
			transform.eulerAngles = t ;
			
	}
}
