/*
 * Keeps the eye 0.42 above the alien body and lines up both eye and eyeball with the body's x each
 * frame. Every five seconds it blinks by flattening its y scale to 0.02 for a tenth of a second,
 * then setting it to 0.14.
 */
using UnityEngine;
using System.Collections;

[System.Serializable] public class alien_eye : MonoBehaviour
{
		
		public GameObject alienbody ;
		public GameObject eyeball ;
	public void  Update (){
			var ep = transform.position ;
			ep.y = alienbody.transform.position.y + 0.42f ;
			transform.position = ep ;
			
			var ex = transform.position ;
			ex.x = alienbody.transform.position.x ;
			transform.position = ex ;
			
			var ey = eyeball.transform.position ;
			ey.x = alienbody.transform.position.x ;
			eyeball.transform.position = ey ;
			
	}
	public void  Awake (){
		InvokeRepeating("repeate" , 0 , 5) ;	
	}
	public virtual void  repeate (){
		StartCoroutine("blink") ;
	}
	public virtual IEnumerator  blink (){
		var zs = transform.localScale ;
		zs.y = 0.02f ;
		transform.localScale = zs ;
		yield return new WaitForSeconds( 0.1f ) ;
			var zss = transform.localScale ;
			zss.y = 0.14f ;
			transform.localScale = zss ;
			
			
	}
}
