/*
 * Each frame applies ping-pong wrapping and speed to all its animation states.
 */
using UnityEngine;

[System.Serializable] public class animation_speed : MonoBehaviour
{
	public float speed = 1.0f;
	
	public void  Update (){
	    
			foreach(AnimationState x in animation){
			animation.wrapMode  = WrapMode.PingPong ;
					x.speed = speed ;
		}
	}
}
