/*
 * Every two seconds, starting at once, turns on the collider, light and renderer for 0.1 seconds;
 * audio is muted when music.vol is 0.
 */
using UnityEngine;
using System.Collections;

public class lightning : MonoBehaviour {


	public void Awake () {
		InvokeRepeating ("RR",0, 2);
		if (music.vol == 0)
		audio.volume = 0;
	}
	
	
	public void RR () {
		StartCoroutine(onoff());

	}
	
	public IEnumerator onoff (){
		gameObject.collider.enabled = true;
		this.renderer.light.enabled = true;
		renderer.enabled = true;
		
		
		yield return new WaitForSeconds(0.1f);
		
		gameObject.collider.enabled = false;

		this.renderer.light.enabled = false;
		renderer.enabled = false;
	}

}
