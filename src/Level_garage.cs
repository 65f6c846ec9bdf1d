/*
 * Loads scene G1 when the ray from the last current touch hits any collider within 80 units.
 */
using UnityEngine;
[System.Serializable]
public class Level_garage : MonoBehaviour {
	public RaycastHit hit;
	public Transform cam ;
	public void  Update (){
		var ray = new Ray();
		for(var i =0 ; i<Input.touchCount ;i++){
			var touch = Input.GetTouch(i) ;
			ray = Camera.main.ScreenPointToRay(touch.position);
		}
		 if((Physics.Raycast(ray , out hit , 80 )))  Application.LoadLevel("G1");
	
		}
}
