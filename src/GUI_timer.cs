/*
 * Runs a repeating round timer: seconds falls by one each second, is shown on a spawned Timer_3
 * text, and is published through the static static_time for other scripts such as Prefs. When it
 * reaches zero it restarts at 30 if band.got_time is 1 or at 20 if it is 0, and plays the attached
 * audio. Start also spawns and places the XP rank display under the main camera.
 */
using UnityEngine;

[System.Serializable] public class GUI_timer : MonoBehaviour
{
	public float seconds = 30 ;
	public int kill= 0 ;
	[System.NonSerialized] public static int cut;
	public GUI_score S_score ;
	[System.NonSerialized] public static object static_time ;
	public GameObject res_timer ;
	public GameObject res_level_number ;
	public GameObject xp_rank;
	public GameObject Timer3;
	public GameObject disk_stack ;
	public string level_string ;
	public int index ;
	public int level_id ;
	public void  Awake (){
		if(band.got_time==1){
			seconds = 30 ; 
		}
	}
	public void  Start (){
		
		res_timer = (GameObject)Instantiate(Resources.Load("Timer_3"));
		res_timer.transform.parent = GameObject.Find("Main Camera").transform;
		res_timer.transform.localPosition  = new Vector3(-0.186f , -0.27f,0.56f );
		var timer_rot = res_timer.transform.localRotation;
		timer_rot.eulerAngles = new Vector3(0,0,0);
		res_timer.transform.localRotation = timer_rot;
		res_timer.transform.localScale = new Vector3(-0.038f , -0.038f ,0.000013f)   ;
		Timer3 = GameObject.Find("Timer_3_Text");
		
		xp_rank = (GameObject)Instantiate(Resources.Load("xp_rank"));
		xp_rank.transform.parent = GameObject.Find("Main Camera").transform;
		xp_rank.transform.localPosition  = new Vector3(-0.186f,-0.239f ,0.55f );
		var rank_rot = xp_rank.transform.localRotation;
		rank_rot.eulerAngles = new Vector3(0, 270,0);
		xp_rank.transform.localRotation = rank_rot;
		xp_rank.transform.localScale  = new Vector3(0.23f , 0.23f ,0.23f);
		
		
		GameObject.Find("i_rank").transform.localPosition = new Vector3(0,2.25f , -1.5f );
		var i_rank_rot = GameObject.Find("i_rank").transform.localRotation;
		i_rank_rot.eulerAngles = new Vector3(90 ,270 ,0);
		GameObject.Find("i_rank").transform.localRotation = i_rank_rot;
		GameObject.Find("i_rank").transform.localScale = new Vector3(0.219f , 0.0001f ,0.219f);

		GameObject.Find("i_xp").transform.localPosition = new Vector3(0,2.25f , -0.07f );
		GameObject.Find("i_xp").transform.localScale = new Vector3(0.22f , 0.0001f ,0.22f);
		
		Debug.Log("usestimer" + name);
		InvokeRepeating("decrement" , 1, 1);
		gameObject.transform.localScale = new Vector3(0.35f , 0.25f ,0.25f );
			    var position = gameObject.transform.position ;
			    position.y = 0.088f ;
			    gameObject.transform.position = position ;
			    position = transform.position ;
			    position.x = 0.13f ;
			    transform.position = position ;
			
		// Awake sets 30 when the flag is 1 and this branch sets 20 when it is 0; any other
		// got_time value keeps whatever seconds already held.
		if(band.got_time==0){
			seconds = 20 ; 
		}
	}
	public void  Update (){
		// Stored before the reset below, so static_time stays 0 from the frame the timer runs out
		// until this Update runs again.
		static_time = seconds ;
		((TextMesh) Timer3.GetComponent(typeof(TextMesh))).text = ""+(seconds) ;
		if(seconds == 0){
			if(band.got_time==1){
				seconds = 30;
			}
			if(band.got_time==0){
				seconds = 20;
			}
			audio.Play();
		}

		// Setting kill to 1 from elsewhere removes the timer on the next frame.
		if(kill==1) Destroy(gameObject);
	}
	public virtual void  decrement (){
		seconds -= 1;
	}
}
