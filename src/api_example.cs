/*
 * A one-finger drag moves the object in local space: a horizontal drag moves it along y and a
 * vertical drag along negative x, scaled by speed.
 */
using UnityEngine;

[System.Serializable] public class api_example : MonoBehaviour
{
	public float speed = 0.1f;
	public void  Update (){
		if(Input.touchCount > 0 ){
			if(Input.GetTouch(0).phase == TouchPhase.Moved){
				Vector2 touchDeltaPosition = Input.GetTouch(0).deltaPosition;
				transform.Translate(-touchDeltaPosition.y*speed, touchDeltaPosition.x*speed , 0 ) ;
			}
		}
	}
}
