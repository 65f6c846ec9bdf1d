/*
 * Drives the tutorial's touch buttons: a touch released on tutorial_next or tutorial_back steps
 * tpage up or down with a sound, and one on tutorial_finish shows the loading screen and loads
 * scene index 1. While any touch is present, band.allowed is set to 0.
 */
using System;

[Serializable]
public class tutorial : UnityEngine.MonoBehaviour {

	public int tpage = 0;
	public UnityEngine.RaycastHit hit;
	public band S_band;
	public UnityEngine.Material page1;
	public UnityEngine.Material page2;
	public UnityEngine.Material page3;
	public UnityEngine.Material page4;
	public UnityEngine.Material page5;
	public UnityEngine.Material page6;
	public UnityEngine.GameObject loading_screen;

	public virtual void Update () {
		int i = 0;
		 UnityEngine.Touch onetouch = new UnityEngine.Touch ();
		 UnityEngine.Ray ray = new UnityEngine.Ray ();
		// Only the last touch's ray and phase survive the loop; with no touches the ray keeps its
		// default value.
		while (i < ( UnityEngine.Input.touchCount)) {
			onetouch = UnityEngine.Input.GetTouch( i );
			ray = UnityEngine.Camera.main.ScreenPointToRay (onetouch.position);
			 band.allowed = 0;
			i++;
		}
		if (UnityEngine.Physics.Raycast(ray, out hit, 30f)) {
			// Acting only on the Ended phase makes a tap count once rather than on every frame the
			// finger is held.
			if(hit.transform.name == "tutorial_next" && onetouch.phase  == UnityEngine.TouchPhase.Ended)
			{
				// tpage has no upper or lower limit in this method, so pressing back at 0 gives
				// -1.
				tpage++;
				this.audio.Play ();
			}
			if(hit.transform.name == "tutorial_back" && onetouch.phase  == UnityEngine.TouchPhase.Ended)
			{
				tpage--;
				this.audio.Play ();
			}
			if(hit.transform.name == "tutorial_finish" && onetouch.phase  == UnityEngine.TouchPhase.Ended)
			{
				UnityEngine.GameObject.Find ("loading_screen").renderer.enabled = true;
				UnityEngine.Application.LoadLevel (1);
			}
		}
	}

	public virtual void Main () {}
}
