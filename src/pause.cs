/*
 * Runs the in-level pause and navigation buttons by raycasting each touch every frame. The playing
 * flag, 1 for running and 0 for paused, goes with Time.timeScale, the button material, the
 * pause-mask collider and pausedImg. While it is 0, Update shows the restart and menu buttons and
 * hides the wire and spawner. Pause, Unpause and OnApplicationPause keep this state in step with
 * the static helper.f and wheel.rotation_off flags.
 */
using UnityEngine;

[System.Serializable]
public class pause : MonoBehaviour
{
	public GameObject pause_mask;
	
	public RaycastHit hit;
	
	public GameObject wire;
	
	public GameObject spawner;
	
	public GameObject P;
	
	public GameObject M;
	
	public GameObject R;
	
	public Material pus;
	
	public Material cnt;
	
	/// <summary>
	/// Starts at 0, so Update shows R and M until something sets it to 1, and the first valid tap
	/// on the pause button calls Unpause.
	/// </summary>
	public int playing = 0;
	
	public GameObject pausedImg;

	
	/// <summary>
	/// Called with true when the app is sent to the background: it pauses without Pause's sound or
	/// pausedImg. On resume it sets everything back to running, even if the player had paused
	/// before.
	/// </summary>
	public void OnApplicationPause (bool oappause) {
		if (oappause){
			Debug.Log ("?pause?pause?pause?pause" + oappause);
			this.renderer.material = cnt;
			playing =0;
			Time.timeScale = 0;
			
			pause_mask.collider.enabled = true;
			
			helper.f =1;
			
			wheel.rotation_off =1;
			
		}
		
		if(!oappause) {
			this.renderer.material = pus;
			if (pausedImg) pausedImg.renderer.enabled = false;
			playing =1;
			Time.timeScale = 1;
			pause_mask.collider.enabled = false;
			helper.f =0;
			
			wheel.rotation_off =0;
		}
	}
	
	public void Start ()
	{
		// Loads the prefab by name from a Resources folder; the 0.001 y scale leaves it flat until
		// Pause enables its renderer.
		pausedImg = (GameObject)Instantiate(Resources.Load("pausedImg"));
		pausedImg.transform.position = new Vector3(0, 4.8f, 1.39f);
		var pausedRot = pausedImg.transform.localRotation;
		pausedRot.eulerAngles = new Vector3(0,180,0);
		pausedImg.transform.localRotation = pausedRot;
		pausedImg.transform.localScale = new Vector3 (0.38f,0.001f,0.1f);
		var position = gameObject.transform.localPosition;
		position.y = 0.212f;
		gameObject.transform.localPosition = position;
		// timeScale is global and outlasts a level load, so a restart from the paused state would
		// otherwise begin frozen at 0.
		Time.timeScale = 1;
	}
	
	
	public void Update()
	{
		for (int i=0;i<Input.touchCount; i++) 
		{
			Touch aTouch = Input.GetTouch(i);
			Ray ray1 = Camera.main.ScreenPointToRay(aTouch.position);
			
			if ( Physics.Raycast ( ray1 ,out hit , 80)) 
			{
				// Restart reacts to any touch phase, so the level reloads as soon as the button is
				// touched.
				if((hit.transform.name =="restart")||(hit.transform.name =="restart2"))
				{
					Application.LoadLevel (Application.loadedLevel);
				}
				
				// Menu waits for TouchPhase.Ended; each Find removes only the first object with
				// that name, then the music flags are set before scene 1 loads.
				if(hit.transform.name =="menu"&&aTouch.phase == TouchPhase.Ended)
				{
					if (GameObject.Find("trophy")) 
					{
						Destroy(GameObject.Find("trophy"));
					}
					music.to_grid = 1;
					music.levels_is_pressed = 0;
					if(GameObject.Find("plus_score(Clone)")){
					Destroy(GameObject.Find("plus_score(Clone)"));
					}
					if(GameObject.Find("plus_five(Clone)")){
					Destroy(GameObject.Find("plus_five(Clone)"));
					}
					if(GameObject.Find("plus_ten(Clone)")){
					Destroy(GameObject.Find("plus_ten(Clone)"));
					}
					if(GameObject.Find("minus_five(Clone)")){
					Destroy(GameObject.Find("minus_five(Clone)"));
					}
					
					Application.LoadLevel (1);
					
				}
				if(hit.transform.name =="pause")
				{	
					// helper.f is set on any touch of the pause button, before the release check.
					helper.f =1;
					// Toggling only on release makes one tap toggle once, and the 0.5 s guard
					// ignores taps right after the level loads.
					if(aTouch.phase == TouchPhase.Ended&&Time.timeSinceLevelLoad >0.5f)
					{
						if (playing == 1) 
						{
	    					helper.f =1;
							Pause ();
							wheel.rotation_off =1;
						} 
						else if (playing == 0) 
						{
	    					helper.f =0;
							Unpause ();
							wheel.rotation_off =0;
						}
					}
				}
				
				if(hit.transform.tag =="add_restart")
				{
					Application.LoadLevel (Application.loadedLevel);
				}
				if(hit.transform.name =="tipslide_ok")
				{
					if(GameObject.Find("tipslide"))
					{
						GameObject.Find("tipslide").renderer.enabled = false;
						GameObject.Find("tipslide").collider.enabled = false;
					}
					if(GameObject.Find("tipslide_ok"))
					{
						GameObject.Find("tipslide_ok").renderer.enabled = false;
						GameObject.Find("tipslide_ok").collider.enabled = false;
					}
					// Dismissing the tip hides both tip objects and sets timeScale to 1 whatever
					// playing holds.
					Time.timeScale = 1;
				}
				
			}
		}
		
		// Button and playfield visibility is recomputed every frame from playing.
		if (playing == 0) 
		{
			R.transform.localScale = new Vector3 (1,1,1);
			M.transform.localScale = new Vector3 (1,1,1);
			wire.renderer.enabled = false;
			spawner.renderer.enabled = false;
		}
		if (playing == 1) 
		{
			R.transform.localScale = new Vector3 (0,0,0);
			M.transform.localScale = new Vector3 (0,0,0);
			wire.renderer.enabled = true;
			spawner.renderer.enabled = true;
		}
	}
	
	
	/// <summary>
	/// Pause and Unpause set the same four states in mirror image and both play this object's click
	/// sound.
	/// </summary>
	public void Pause ()
	{
		this.renderer.material = cnt;
		this.audio.Play();
		playing =0;
		pause_mask.collider.enabled = true;
		pausedImg.renderer.enabled = true;
		Time.timeScale = 0;
	}
	
	public void Unpause ()
	{
		this.renderer.material = pus;
		this.audio.Play();
		playing =1;
		pause_mask.collider.enabled = false;
		pausedImg.renderer.enabled = false;
		Time.timeScale = 1;
	}
}
