/*
 * With exactly one touch on a tagged collider, dragging moves this object, not the one hit, to a
 * point scaled from screen pixels: a touch at (500, 300) gives position (0.5, 0, 0.3).
 */
using UnityEngine;
[System.Serializable]
public class JS_MoveObjectAsTouch : MonoBehaviour {
	
	public string MovableObjectTag = "disk";
	public  Transform _disk;
	public object _currentState;
	
	public void  FixedUpdate (){
		if(iPhoneInput.touchCount == 1 ){
			var touch = Input.GetTouch(0);
			var ray1 = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			RaycastHit hit1;
			if( Physics.Raycast(ray1 , out hit1 ,200  )){
				if((hit1.collider).tag == MovableObjectTag){
					if(touch.phase == TouchPhase.Began){
						return ;
					}
					else if(touch.phase == TouchPhase.Moved){
						transform.position = new Vector3(0.001f * touch.position.x , 0 , 0.001f *touch.position.y);
					}
				}
			}

		}	
	}
}
