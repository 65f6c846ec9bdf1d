/*
 * Runs a horizontal theme carousel. On start it swaps in alternate materials for locked themes,
 * then slides this transform to the x slot saved under the PlayerPrefs key "current_theme". Each
 * frame, a long enough horizontal swipe moves the transform one 59.51-unit slot and updates step,
 * which is saved back to "current_theme". Every frame, step then picks which one of obj1..obj10 is
 * visible and, for steps 1 to 5, which circle gets c_on. Swipes set the static music.sliding flag
 * to 1 when a touch begins, and they move the carousel only while music.levels_is_pressed is 1.
 */
using UnityEngine;

public class level_cycle : MonoBehaviour {
	public float startTime;
	public Vector2 startPos;
	public float minSwipeDist;
	public Material c_on, c_off;
	public GameObject obj1, obj2, obj3, obj4, obj5, obj6, obj7, obj8, obj9, obj10;

	public Material mat1, mat2, mat3, mat4, mat5, mat6, mat7, mat8, mat9, mat10;
	public Material candytextbw, garagetextbw, musictextbw;


	public GameObject c1, c2, c3, c4, c5;
	public RaycastHit hit;
	/// <summary>
	/// 1-based slot index that Start and Update both use to choose the visible theme.
	/// </summary>
	public float step = 1;
	public int i;
	/// <summary>
	/// X positions for slots 1 to 10, each 59.51 below the one before (102.9 − 59.51 = 43.39).
	/// Update shifts by that same offset per swipe, so a swipe right from slot 2 at 43.39 lands on
	/// 102.9, slot 1's value.
	/// </summary>
	public float[] place = new float[] { 102.9f, 43.39f, -16.12f, -75.63f, -135.14f, -194.65f, -254.16f, -313.67f, -373.18f, -432.69f };
	public AudioClip sound1;

	public void Start() {
		// The five circles are looked up by name here and dereferenced every frame in Update, so
		// each must exist in the scene.
		c1 = GameObject.Find("circles_1");
		c2 = GameObject.Find("circles_2");
		c3 = GameObject.Find("circles_3");
		c4 = GameObject.Find("circles_4");
		c5 = GameObject.Find("circles_5");

		Debug.Log(this.name);

		// A positive W10 or Y10 value sets L_Y1 or L_G1 to 1 before the lock checks below read
		// those keys.
		if (PlayerPrefs.GetInt("W10") > 0)
		PlayerPrefs.SetInt("L_Y1",1);
		if (PlayerPrefs.GetInt("Y10") > 0)
		PlayerPrefs.SetInt("L_G1",1);

		// GetInt returns 0 for a missing key, so a theme counts as locked until its key is set;
		// locks.cs sets L_Y1, L_G1 and L_N1 when scenes Y1, G1 and N1 load. Locked themes 3, 4 and
		// 5 get mat3, mat4 or mat5 and their title gets the matching *textbw material.
		if (PlayerPrefs.GetInt("L_Y1") == 0)
		{
		obj3.renderer.material = mat3;
		GameObject.Find("candy_title").renderer.material =  candytextbw;

		}

		if (PlayerPrefs.GetInt("L_G1") == 0)
		{
		obj4.renderer.material = mat4;
		GameObject.Find("garage_title").renderer.material =  garagetextbw;
		}

		if (PlayerPrefs.GetInt("L_N1") == 0)
		{
		obj5.renderer.material = mat5;
		GameObject.Find("music_title").renderer.material =  musictextbw;
		}


		// A missing or out-of-range current_theme matches no case, so the transform keeps its
		// scene position and step keeps its field value.
		int current_level = PlayerPrefs.GetInt("current_theme");
		
		
		
		// Each case n puts x on place[n-1] and sets step to n; for example, current_theme 3 gives
		// x = -16.12 and step 3.
		switch (current_level) {
			case 1:
				Vector3 position = transform.localPosition;
				position.x = place[0];
				transform.localPosition = position;
				step = 1;
			break;

			case 2:
				Vector3 position1 = transform.localPosition;
				position1.x = place[1];
				transform.localPosition = position1;
				step = 2;
			break;
			
			case 3:
				Vector3 position2 = transform.localPosition;
				position2.x = place[2];
				transform.localPosition = position2;
				step = 3;
			break;
			
			case 4:
				Vector3 position3 = transform.localPosition;
				position3.x = place[3];
				transform.localPosition = position3;
				step = 4;
			break;
			
			case 5:
				Vector3 position4 = transform.localPosition;
				position4.x = place[4];
				transform.localPosition = position4;
				step = 5;
			break;
		
			case 6:
				Vector3 position5 = transform.localPosition;
				position5.x = place[5];
				transform.localPosition = position5;
				step = 6;
			break;
			

			case 7:
				Vector3 position6 = transform.localPosition;
				position6.x = place[6];
				transform.localPosition = position6;
				step = 7;
			break;

			case 8:
				Vector3 position7 = transform.localPosition;
				position7.x = place[7];
				transform.localPosition = position7;
				step = 8;
			break;

			case 9:
				Vector3 position8 = transform.localPosition;
				position8.x = place[8];
				transform.localPosition = position8;
				step = 9;
			break;

			case 10:
				Vector3 position9 = transform.localPosition;
				position9.x = place[9];
				transform.localPosition = position9;
				step = 10;
			break;

		}
	}
	
	/// <summary>
	/// Clears the shared music.sliding flag that Update sets to 1 when a touch begins.
	/// </summary>
	public void notsliding(){
			music.sliding = 0;
	}

	public void Update () {
	
	// Only the first touch is examined; any extra fingers are ignored.
	iPhoneTouch theTouch = default(iPhoneTouch);
	// check to make sure iphone is being used
if (iPhoneInput.touchCount >= 0) { 
// check to make sure at least one finger is touching the screen
if (iPhoneInput.touches.Length > 0) {
// assign your app's required data to variable theTouch
theTouch = iPhoneInput.touches[0];
}



if (theTouch.phase == iPhoneTouchPhase.Began){ 
// place the position of your starting touch into Vector2 startPos
music.sliding = 1;
startPos = theTouch.position; 
// startTime holds seconds since the level loaded; the check below ignores swipes whose touch began
// within the first second.
startTime = Time.timeSinceLevelLoad;
}

if (theTouch.phase == iPhoneTouchPhase.Ended){
// Pythagorean theorem to find the length of the swipe
float swipeDist = (theTouch.position - startPos).magnitude; 
// Mathf.Sign returns 1 for zero or positive x movement and -1 for negative, so a rightward or
// purely vertical finger move counts as 1.
swipeDirection = (int)Mathf.Sign(theTouch.position.x - startPos.x);
if (startTime > 1){ 
if (swipeDirection == 1 && swipeDist > 90 && step > 1 && music.levels_is_pressed == 1) {
	Debug.Log(step);
	step = step - 1;
	PlayerPrefs.SetInt("current_theme",(int)step);
	if (music.vol == 1)
	audio.PlayOneShot(sound1);
	Vector3 position = transform.localPosition;
	position.x = this.transform.localPosition.x + 59.51f;
	transform.localPosition = position;

	Debug.Log("level_right");
}

// A leftward swipe advances one slot by shifting x by -59.51. The step < 5 test means swipes alone
// never move past slot 5, even though Start can restore slots up to 10.
if (swipeDirection == -1 && swipeDist > 90 && step < 5 && music.levels_is_pressed == 1) {
	Debug.Log(step);
	step = step +1;
	PlayerPrefs.SetInt("current_theme",(int)step);
	if (music.vol == 1)
	audio.PlayOneShot(sound1);
	Vector3 position1 = transform.localPosition;
	position1.x = this.transform.localPosition.x - 59.51f;
	transform.localPosition = position1;
	Debug.Log("level_left");
}}
StartCoroutine("notsliding");
}
}


// Runs every frame whether or not a touch happened, so the visible object always follows step,
// including the value Start restored.
int current_level = (int)step;


// Each case enables exactly one of obj1..obj10. Cases 1 to 5 also give the matching circle c_on
// and the others c_off, while cases 6 to 10 leave the circles' materials as they were.
switch (current_level) {
			case 1:
			obj1.renderer.enabled = true;
			obj2.renderer.enabled = false;
			obj3.renderer.enabled = false;
			obj4.renderer.enabled = false;
			obj5.renderer.enabled = false;
			obj6.renderer.enabled = false;
			obj7.renderer.enabled = false;
			obj8.renderer.enabled = false;
			obj9.renderer.enabled = false;
			obj10.renderer.enabled = false;
			
			c1.renderer.material = c_on;
			c2.renderer.material = c_off;
			c3.renderer.material = c_off;
			c4.renderer.material = c_off;
			c5.renderer.material = c_off;

			break;

			case 2:
			obj1.renderer.enabled = false;
			obj2.renderer.enabled = true;
			obj3.renderer.enabled = false;
			obj4.renderer.enabled = false;
			obj5.renderer.enabled = false;
			obj6.renderer.enabled = false;
			obj7.renderer.enabled = false;
			obj8.renderer.enabled = false;
			obj9.renderer.enabled = false;
			obj10.renderer.enabled = false;
			c1.renderer.material = c_off;
			c2.renderer.material = c_on;
			c3.renderer.material = c_off;
			c4.renderer.material = c_off;
			c5.renderer.material = c_off;

			break;
			
			case 3:
			obj1.renderer.enabled = false;
			obj2.renderer.enabled = false;
			obj3.renderer.enabled = true;
			obj4.renderer.enabled = false;
			obj5.renderer.enabled = false;
			obj6.renderer.enabled = false;
			obj7.renderer.enabled = false;
			obj8.renderer.enabled = false;
			obj9.renderer.enabled = false;
			obj10.renderer.enabled = false;
			c1.renderer.material = c_off;
			c2.renderer.material = c_off;
			c3.renderer.material = c_on;
			c4.renderer.material = c_off;
			c5.renderer.material = c_off;

			break;
			
			case 4:
			obj1.renderer.enabled = false;
			obj2.renderer.enabled = false;
			obj3.renderer.enabled = false;
			obj4.renderer.enabled = true;
			obj5.renderer.enabled = false;
			obj6.renderer.enabled = false;
			obj7.renderer.enabled = false;
			obj8.renderer.enabled = false;
			obj9.renderer.enabled = false;
			obj10.renderer.enabled = false;
			c1.renderer.material = c_off;
			c2.renderer.material = c_off;
			c3.renderer.material = c_off;
			c4.renderer.material = c_on;
			c5.renderer.material = c_off;

			break;
			
			case 5:
			obj1.renderer.enabled = false;
			obj2.renderer.enabled = false;
			obj3.renderer.enabled = false;
			obj4.renderer.enabled = false;
			obj5.renderer.enabled = true;
			obj6.renderer.enabled = false;
			obj7.renderer.enabled = false;
			obj8.renderer.enabled = false;
			obj9.renderer.enabled = false;
			obj10.renderer.enabled = false;
			c1.renderer.material = c_off;
			c2.renderer.material = c_off;
			c3.renderer.material = c_off;
			c4.renderer.material = c_off;
			c5.renderer.material = c_on;

			break;
			
			case 6:
			obj1.renderer.enabled = false;
			obj2.renderer.enabled = false;
			obj3.renderer.enabled = false;
			obj4.renderer.enabled = false;
			obj5.renderer.enabled = false;
			obj6.renderer.enabled = true;
			obj7.renderer.enabled = false;
			obj8.renderer.enabled = false;
			obj9.renderer.enabled = false;
			obj10.renderer.enabled = false;

			break;


			case 7:
			obj1.renderer.enabled = false;
			obj2.renderer.enabled = false;
			obj3.renderer.enabled = false;
			obj4.renderer.enabled = false;
			obj5.renderer.enabled = false;
			obj6.renderer.enabled = false;
			obj7.renderer.enabled = true;
			obj8.renderer.enabled = false;
			obj9.renderer.enabled = false;
			obj10.renderer.enabled = false;

			break;

			case 8:
			obj1.renderer.enabled = false;
			obj2.renderer.enabled = false;
			obj3.renderer.enabled = false;
			obj4.renderer.enabled = false;
			obj5.renderer.enabled = false;
			obj6.renderer.enabled = false;
			obj7.renderer.enabled = false;
			obj8.renderer.enabled = true;
			obj9.renderer.enabled = false;
			obj10.renderer.enabled = false;

			break;

			case 9:
			obj1.renderer.enabled = false;
			obj2.renderer.enabled = false;
			obj3.renderer.enabled = false;
			obj4.renderer.enabled = false;
			obj5.renderer.enabled = false;
			obj6.renderer.enabled = false;
			obj7.renderer.enabled = false;
			obj8.renderer.enabled = false;
			obj9.renderer.enabled = true;
			obj10.renderer.enabled = false;

			break;

			case 10:
			obj1.renderer.enabled = false;
			obj2.renderer.enabled = false;
			obj3.renderer.enabled = false;
			obj4.renderer.enabled = false;
			obj5.renderer.enabled = false;
			obj6.renderer.enabled = false;
			obj7.renderer.enabled = false;
			obj8.renderer.enabled = false;
			obj9.renderer.enabled = false;
			obj10.renderer.enabled = true;

			break;
		
		}

	}
	
	
	
	
	
	/// <summary>
	/// Set to 1 or -1 each time a touch ends; stays 0 until the first touch ends.
	/// </summary>
	public int swipeDirection = 0;
	public bool touchReleased = false;
}
