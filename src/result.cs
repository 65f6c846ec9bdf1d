/*
 * Runs the end-of-level result panel. Start prepares the panel only on the object named "result":
 * it hides the panel at zero scale, attaches the "res_starwin" clip to the three stars and moves
 * or hides HUD pieces, and every other instance disables itself. Update starts the finish
 * coroutine once disks reach zero or the timer reaches zero. finish then sets flags on other
 * classes and lays out empty stars and buttons for the screen's aspect ratio. It also shows the
 * level label, plays star animations by comparing the score with the three thresholds, and unlocks
 * next through restart_button.astar. setstar saves the star count in PlayerPrefs under the scene
 * name.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class result : MonoBehaviour {
public GUI_disks S_disks;
public GUI_score S_score;
public GUI_timer S_timer;
/// <summary>
/// These are inspector thresholds. One star needs score &gt;= oneStar, two stars need score
/// strictly greater than twoStars, and three need score &gt;= threeStars.
/// </summary>
public int oneStar;
public int twoStars;
public int threeStars;
/// <summary>
/// Set to 1 in the constructor, so the guard is armed before the first Update runs.
/// </summary>
private int done;
public GameObject buttons_dummy;
public GameObject next_dummy;
public GameObject empty_star;
public GameObject empty_star2;
public GameObject empty_star3;
public Transform starL;
public Transform starM;
public Transform starR;
public object stars;
public GameObject counter;
public GameObject clock_icon;
public GameObject disks_icon;
public GameObject coin;
public Material coin_mat;
public Material bw_next;
public Material next_mat;
public GameObject plate_parent;	
/// <summary>
/// Screen height and width are read once in Start. finish chooses its layout from hh / ww.
/// </summary>
public float hh;
public float ww;
public object this_level;
public int star_level;
public GameObject restart;
public GameObject next;
public AnimationClip starWinAnim;
public GameObject score_obj;
public GameObject res_level_number;
public int level_id;
public string level_string;

	public result () {
		done=1;
	}

	// Use this for initialization
	void Start () {
		GameObject.Find("earn_free").renderer.enabled=false;
		GameObject.Find("earn_free").collider.enabled=false;
		hh = Screen.height; 
		ww = Screen.width;
		GameObject.Find ("/Main Camera/plate_parent").transform.localScale = new Vector3 (1, 1, 1);
		starL.transform.localScale = Vector3.zero;
		starM.transform.localScale = Vector3.zero;
		starR.transform.localScale = Vector3.zero;
		starL.transform.localPosition = new Vector3 (-3, 1, 1);
		starM.transform.localPosition = new Vector3 (0, 1, 1.5f);
		starR.transform.localPosition = new Vector3 (3, 1, 1);
		AnimationClip starwin;

		Quaternion rot_L = starL.transform.localRotation;
		rot_L.eulerAngles = new Vector3 (270, 0, 0);
		starL.transform.localRotation = rot_L;
		Quaternion rot_M = starM.transform.localRotation;
		rot_M.eulerAngles = new Vector3 (270, 0, 0);
		starM.transform.localRotation = rot_M;
		
		Quaternion rot_R = starR.transform.localRotation;
		rot_R.eulerAngles = new Vector3 (270, 0, 0);
		starR.transform.localRotation = rot_R;
		Destroy (GameObject.Find ("paused"));


		// Every other object carrying this script disables itself, so only "result" goes on to run
		// Update and finish. The star transforms above are still set for all of them.
		if (name != "result")
			enabled = false;
		else {
			Debug.Log (name);
			Debug.Log ("A" + oneStar);
			Debug.Log ("B" + twoStars);
			Debug.Log ("C" + threeStars);
			// An Animation component is added only where one is missing. Each star then gets the
			// same clip under the name "stara", which is the name finish plays.
			if (!starL.animation)
				starL.gameObject.AddComponent ("Animation");
			if (!starM.animation)
				starM.gameObject.AddComponent ("Animation");
			if (!starR.animation)
				starR.gameObject.AddComponent ("Animation");
			
			
			starwin = Resources.Load ("res_starwin") as AnimationClip;
			starL.animation.AddClip (starwin, "stara");
			starM.animation.AddClip (starwin, "stara");
			starR.animation.AddClip (starwin, "stara");
			
			// next's current material is kept here so finish can put it back after a zero-star
			// result has swapped in bw_next.
			next_mat = next.renderer.material;
			GameObject.Find("GUI_got_golden").renderer.enabled = false;
			GameObject.Find("disks").renderer.enabled = false;
			// The panel starts at zero scale. Every aspect-ratio branch in finish gives it a
			// visible scale again.
			transform.localScale = new Vector3(0,0,0);

			GameObject.Find("indicator_handle").transform.localPosition = new Vector3(0.04f,8.5f,2.28f);
			GameObject.Find("xp_bg").transform.localPosition = new Vector3(0.74f,8.45f,2.3f);
			 // The three result buttons are flattened to y scale 0 and pushed to local z -1. On
			 // ratios under 1.5, finish later rescales restart2 and next.
			 GameObject.Find("/Main Camera/result/menu").transform.localScale=new Vector3(0.8f,0,0.8f);
			 GameObject.Find("/Main Camera/result/restart2").transform.localScale=new Vector3(0.8f,0,0.8f);
			 GameObject.Find("/Main Camera/result/next").transform.localScale=new Vector3(0.8f,0,0.8f);
			Vector3 restore_menu = GameObject.Find("/Main Camera/result/menu").transform.localPosition; 
			restore_menu.z = -1; 
			GameObject.Find("/Main Camera/result/menu").transform.localPosition = restore_menu; 

			Vector3 restore_rt2 = GameObject.Find("/Main Camera/result/restart2").transform.localPosition; 
			restore_rt2.z = -1; 
			GameObject.Find("/Main Camera/result/restart2").transform.localPosition = restore_rt2; 


			Vector3 restore_nxt = GameObject.Find("/Main Camera/result/next").transform.localPosition; 
			restore_nxt.z = -1; 
			GameObject.Find("/Main Camera/result/next").transform.localPosition = restore_nxt; 
			
			 GameObject.Find("/Main Camera/result/earn_free").transform.localPosition=new Vector3(-0.95f,7.5f,-2.5f);
			 GameObject.Find("/Main Camera/result/shop").transform.localPosition=new Vector3(-0.1f,7.5f,-2.5f);
			
			if (GameObject.Find ("/Main Camera/result/Star_gray"))
				Destroy (GameObject.Find ("/Main Camera/result/Star_gray"));
			if (GameObject.Find ("/Main Camera/result/Star_gray_r"))
				Destroy (GameObject.Find ("/Main Camera/result/Star_gray_r"));
			if (GameObject.Find ("/Main Camera/result/Star_gray_l"))
				Destroy (GameObject.Find ("/Main Camera/result/Star_gray_l"));
			if (GameObject.Find ("/Main Camera/clock"))
				Destroy (GameObject.Find ("/Main Camera/clock"));
		
			GameObject.Find("/Main Camera/pause").transform.localScale=new Vector3(0.04f,0,0.04f);
			GameObject.Find("/Main Camera/pause").transform.localPosition=new Vector3(	0.1386f,0.215f,0.4428f);
			
			GameObject.Find("/Main Camera/plate_parent/plate").renderer.enabled=false;
			GameObject.Find("/Main Camera/plate_parent/_coin_").transform.localScale=Vector3.zero;
			GameObject.Find("plate_parent").animation.enabled=false;
			GameObject.Find("GUI_time").guiText.enabled = false;
		}
	
	}

	// Update is called once per frame
	void Update () {
		// done and the S_disks null check guard the start; finish sets done to 0 as it begins, so
		// it starts once.
		if (done==1&&S_disks)
		if (S_disks.disks==0 || object.Equals(GUI_timer.static_time, 0f)) {
						// Fires when disks reach 0 or when the timer test passes. object.Equals
						// compares boxed values, so it is true only when static_time boxes to a
						// float equal to zero.
						StartCoroutine (finish ());
						helper.f=1;
				}
	 
	}



	/// <summary>
	/// Runs as a coroutine over about three seconds: 0.4 s before the win sound, 0.9 s before the
	/// level label, up to 0.4 s of star delays, then 1.5 s before the coin material changes.
	/// </summary>
	public System.Collections.IEnumerator finish () {

		done=0;

		GameObject.Find("pausedImg(Clone)").renderer.enabled=false;


		ap.amp=0.1f;
		GameObject.Find("Band_10").transform.localScale=Vector3.zero;
		Destroy(GameObject.Find("spawner").GetComponent(typeof(LineRenderer)));
		helper.disabled=1;
		band.allowed=0;
		// Three empty star outlines are created under result. They take the local positions of
		// Star_L, Star_M and Star_R, turn to (0, -90, 90) and flatten to 0.001 on x.
		empty_star = (GameObject)Instantiate(Resources.Load("empty_star"));
		empty_star.name = Resources.Load("empty_star").name;
		empty_star.transform.parent = GameObject.Find("Main Camera/result").transform;
		empty_star.transform.localPosition = GameObject.Find("Star_L").transform.localPosition;
		
		Quaternion rot_Left = empty_star.transform.localRotation;
		rot_Left.eulerAngles = new Vector3 (0, -90, 90);
		empty_star.transform.localRotation = rot_Left;
		empty_star.transform.localScale = new Vector3(0.001f,3,3);
		

		empty_star2 = (GameObject)Instantiate(Resources.Load("empty_star"));
		empty_star2.name = Resources.Load("empty_star").name;
		empty_star2.transform.parent = GameObject.Find("Main Camera/result").transform;
		empty_star2.transform.localPosition = GameObject.Find("Star_M").transform.localPosition;
		Quaternion rot_Center = empty_star2.transform.localRotation;
		rot_Center.eulerAngles = new Vector3 (0, -90, 90);
		empty_star2.transform.localRotation = rot_Center;
		empty_star2.transform.localScale = new Vector3(0.001f,3,3);


		// The right outline is also stored in empty_star2, so afterwards that field refers to it.
		// empty_star3 is not assigned in this method.
		empty_star2 = (GameObject)Instantiate(Resources.Load("empty_star"));
		empty_star2.name = Resources.Load("empty_star").name;
		empty_star2.transform.parent = GameObject.Find("Main Camera/result").transform;
		empty_star2.transform.localPosition = GameObject.Find("Star_R").transform.localPosition;
		Quaternion rot_Right = empty_star2.transform.localRotation;
		rot_Right.eulerAngles = new Vector3 (0, -90, 90);
		empty_star2.transform.localRotation = rot_Right;
		empty_star2.transform.localScale = new Vector3(0.001f,3,3);
		


		GameObject.Find("/Main Camera/result/restart2").animation.Play ();
		next.animation.Play ();



		Debug.Log("the score is!!!" + S_score.score);




		
		GameObject.Find("Timer_3(Clone)").renderer.enabled=false;
		GameObject.Find("Timer_3_Text").renderer.enabled=false;
		GameObject.Find("GUI_score").renderer.enabled=false;
		GameObject.Find ("plate_parent").transform.localPosition = new Vector3 (-0.3f,0.6f,1.4f);
		// After 0.4 s, the attached AudioSource plays only when the score is at least oneStar.
		yield return new WaitForSeconds (0.4f);
		if (S_score.score >=oneStar)
		audio.Play();

		yield return new WaitForSeconds(0.9f);
		//showing level
		
		res_level_number=(GameObject)Instantiate(Resources.Load("level_number"));
		res_level_number.transform.parent = GameObject.Find("Main Camera").transform;
		res_level_number.name = "level_number";
		res_level_number.transform.localPosition = new Vector3(-0.22f,1.45f,3.2f);
		res_level_number.transform.localScale = new Vector3(0.016f,0.016f,0.016f);
		// The label follows the scene index's last digit across five blocks of ten. Indices 5 to
		// 14 give Level 1 to Level 10, and 27 gives "Level 3". Indices outside 5 to 54 leave
		// level_string unchanged.
		level_id = Application.loadedLevel;
		if (level_id==5 || level_id==15 || level_id==25 || level_id==35 || level_id==45)
			level_string = "Level 1";
		if (level_id==6 || level_id==16 || level_id==26 || level_id==36 || level_id==46)
			level_string = "Level 2";
		if (level_id==7 || level_id==17 || level_id==27 || level_id==37 || level_id==47)
			level_string = "Level 3";
		if (level_id==8 || level_id==18 || level_id==28 || level_id==38 || level_id==48)
			level_string = "Level 4";
		if (level_id==9 || level_id==19 || level_id==29 || level_id==39 || level_id==49)
			level_string = "Level 5";
		if (level_id==10 || level_id==20 || level_id==30 || level_id==40 || level_id==50)
			level_string = "Level 6";
		if (level_id==11 || level_id==21 || level_id==31 || level_id==41 || level_id==51) 
			level_string = "Level 7";
		if (level_id==12 || level_id==22 || level_id==32 || level_id==42 || level_id==52)
			level_string = "Level 8";
		if (level_id==13 || level_id==23 || level_id==33 || level_id==43 || level_id==53)
			level_string = "Level 9";
		if (level_id==14 || level_id==24 || level_id==34 || level_id==44 || level_id==54)
			level_string = "Level 10";
		((TextMesh)res_level_number.GetComponent(typeof(TextMesh))).text = level_string;

		Debug.Log("score is: "+S_score.score+"one star amount is "+oneStar);
		
		int grow = 1;
		if (score_obj)
				Destroy (score_obj);
		

			// Ratios overlap: 1.45 to 1.5 matches both this and the next block, and 1.7 and above
			// takes the last. For example, 1920 by 1080 gives about 1.78, so only the last block
			// applies.
			if (hh / ww > 1.45f && hh / ww < 1.7f) {
			transform.localScale = new Vector3 (0.28f, 0.28f, 0.28f);
			Debug.Log("hh/ww > 1.45 && hh/ww < 1.7");

		}
		// Below 1.5, restart2 and next are reparented under fresh dummy instances placed at their
		// world positions, then set to 0.8 by 0.8 inside a 0.296 by 0.317 parent. After the move,
		// the "/Main Camera/result/..." paths no longer reach them, but the bare-name lookups
		// below still do.
		if (hh / ww < 1.5f) {
			GameObject.Find("/Main Camera/result/earn_free").transform.localScale=new Vector3(1.7f,0,0.92f);
			GameObject.Find("/Main Camera/result/shop").transform.localScale=new Vector3(1.7f,0,0.92f);

			Debug.Log("hh/ww < 1.5");
			transform.localScale = new Vector3 (0.28f, 0.28f, 0.28f);
			
			buttons_dummy=(GameObject)Instantiate(Resources.Load("Buttons_Dummy"));
		
			buttons_dummy.name = "Buttons_Dummy";
				
			buttons_dummy.transform.localScale=new Vector3(0.296f,0,0.317f);
			
			next_dummy=(GameObject)Instantiate(Resources.Load("Next_Dummy"));
			next_dummy.name = "Next_Dummy";
			next_dummy.transform.localScale=new Vector3(0.296f,0,0.317f);
			Debug.Log("_K_K_K_K_K_"+GameObject.Find("/Main Camera/result/restart2").transform.position);
			buttons_dummy.transform.position=GameObject.Find("/Main Camera/result/restart2").transform.position;
			next_dummy.transform.position=GameObject.Find("/Main Camera/result/next").transform.position;
			GameObject.Find("/Main Camera/result/restart2").transform.parent = GameObject.Find("Buttons_Dummy").transform;
			GameObject.Find("/Main Camera/result/next").transform.parent = GameObject.Find("Next_Dummy").transform;
			GameObject.Find("restart2").transform.localScale=new Vector3(0.8f,0,0.8f);
			GameObject.Find("next").transform.localScale=new Vector3(0.8f,0,0.8f);
			
			Vector3 menu_scale = GameObject.Find("/Main Camera/result/menu").transform.localScale;
			menu_scale.z = 0.86f;
			GameObject.Find("/Main Camera/result/menu").transform.localScale = menu_scale;
			
			
		}
		// Together with the two blocks above, every ratio gives the panel a nonzero scale.
		if (hh / ww >= 1.7f) {
			Debug.Log("hh/ww > 1.7");
			
			transform.localScale = new Vector3 (0.28f, 0.28f, 0.23f);
		}
		GameObject.Find("Pause_darkness").transform.localScale=new Vector3(0.28f,0.28f,0.45f);
		
		S_timer.kill=1;
		disks_icon.renderer.enabled=false;
		// A three-star score animates next and stops restart2; any lower score does the reverse.
		if (S_score.score >=threeStars)
			GameObject.Find("restart2").animation.Stop();
		if (S_score.score >=threeStars)
			next.animation.Play();
		if (S_score.score <threeStars)
			GameObject.Find("restart2").animation.Play();
		if (S_score.score <threeStars)
			next.animation.Stop();
	


			// With zero stars, next turns gray with bw_next and its collider is disabled, so
			// restart_button's raycast cannot hit it.
			if (S_score.score<oneStar ) { 
			star_level = 0;
			StartCoroutine("setstar");
			Debug.Log("0 stars");
		next.renderer.material = bw_next;
		next.collider.enabled = false;
			
		}
		      
		// The star animations are nested. With thresholds 100, 200 and 300, a score of 200 earns
		// one star because the middle star needs more than twoStars, 250 earns two and 300 earns
		// three. Each extra star waits 0.2 s.
		if (S_score.score>=oneStar ) { 
			StartCoroutine("setstar");
			// This unlocks restart_button's next tap, and the lines below restore next's collider
			// and material.
			restart_button.astar=1;
			starL.animation.Play("stara"); 
			
			Debug.Log("1 stars");
			next.collider.enabled = true;
			next.renderer.material = next_mat;
			if (S_score.score > twoStars){
				yield return new WaitForSeconds (0.2f);
				starM.animation.Play("stara"); 
				Debug.Log("2 stars");
				if (S_score.score>=threeStars){ 
						yield return new WaitForSeconds (0.2f);
					starR.animation.Play("stara");
					Debug.Log("3 stars");
				}
			
			}
		}
		AudioClip win = null;
		// After 1.5 s in total, the coin takes coin_mat if one is assigned.
		yield return new WaitForSeconds (1); 
		yield return new WaitForSeconds(0.5f);
		 
		if(coin)
				coin.renderer.material = coin_mat;
	
	
		
		
	}




	/// <summary>
	/// Recomputes the star count from the same thresholds and saves it under the scene name,
	/// replacing any earlier value. Here the three-star test stands alone, so score &gt;=
	/// threeStars gives 3 even when the score is not above twoStars. With thresholds 100, 200 and
	/// 300, a score of 250 moves from 1 to 2 and stores 2.
	/// </summary>
	public void setstar () {
		string levelName = Application.loadedLevelName;

						if (S_score.score<oneStar )
								star_level = 0;
						if (S_score.score>=oneStar )
								star_level = 1;
						if (S_score.score > twoStars)
								star_level = 2;

						if (S_score.score>=threeStars )
								star_level = 3;

						PlayerPrefs.SetInt (levelName, star_level);
					
			
		}
}
