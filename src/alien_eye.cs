using UnityEngine;
using System.Collections;

[System.Serializable] public class alien_eye : MonoBehaviour
{
		
		public GameObject alienbody ;
		public GameObject eyeball ;
	public void  Update (){
			// Keeps the eye 0.42 units above the body and on its X, and the eyeball on the same X;
			// this has to run every frame to follow the body.
			var tball = alienbody.transform.position.y + 0.42f ;
			
			var ep = transform.position ;
			ep.y = tball ;
			transform.position = ep ;
			
			var eyeball_obj = alienbody.transform.position.x ;
			var ex = transform.position ;
			ex.x = eyeball_obj ;
			transform.position = ex ;
			
			var eyeball_dest = alienbody.transform.position.x ;
			var ey = eyeball.transform.position ;
			ey.x = eyeball_dest ;
			eyeball.transform.position = ey ;
			
	}
	public void  Awake (){
		// Blinks every 5 seconds, starting right away.
		InvokeRepeating("repeate" , 0 , 5) ;	
	}
	public virtual void  repeate (){
		StartCoroutine("blink") ;
	}
	public virtual IEnumerator  blink (){
		// Squashes the eye to 0.02 high for 0.1 seconds, then sets it to 0.14, whatever its height
		// was before.
		var zh = 0.02f ;
		var zs = transform.localScale ;
		zs.y = zh ;
		transform.localScale = zs ;
		yield return new WaitForSeconds( 0.1f ) ;
			var zhh = 0.14f ;
			var zss = transform.localScale ;
			zss.y = zhh ;
			transform.localScale = zss ;
			
			
	}
}
