/*
 * Handles taps on the in-level buttons. Each frame it casts a ray from the touch into the scene
 * and acts on the name of the object it hits. Shop and menu taps hide the score and HUD text, put
 * a loading screen in front of the main camera, set static fields on music and load the "Menu"
 * scene. Restart taps reload the current scene, and a next tap loads the following scene index.
 * The next button works only once the static astar is 1, which result sets when the score reaches
 * one star.
 */
using UnityEngine;

[System.Serializable]
public class restart_button : MonoBehaviour {
public RaycastHit hit;
public GameObject loading;
public GameObject nextobj;
public Material bw;
public int id;
public int tenth;
[System.NonSerialized]
public static int astar;
public GameObject loading_screen;
	void Start () {
float width = -0.1f;
// Moves the shop object to world x -0.1 and keeps its y and z. Start requires an object named
// "shop" to exist.
Vector3 change_x = GameObject.Find("shop").transform.position;
change_x.x = width; 
GameObject.Find("shop").transform.position = change_x;
gameObject.AddComponent("TapJoyLinker");
Debug.Log("++++++++++"+name);
	// This is the scene's build index. tenth becomes 1 for the indices 14, 24 and so on up to 104
	// (54, for example). For any other index it keeps its inspector value.
	id = Application.loadedLevel;
		if (id == 14 || id == 24 || id == 34 || id == 44 || id == 54 || id == 64 || id == 74 || id == 84 || id == 94 || id ==104)
			tenth = 1;

	}
	
	// Update is called once per frame
	void Update () {
		// Only the last touch's ray survives the loop. With no touches, hitRay keeps its default
		// value and is still passed to the raycast.
		Ray hitRay = default(Ray);
		// loop through all user touches
	for (int i = 0; i < Input.touchCount; i++) {
			// get each individual touch
			Touch touch = Input.GetTouch (i);
			// !IMPORTANT!: cast a ray forward at each touch location
			//              (think of the touch position as x, y in 2d space, it will
			//              need to be converted to world coordinates, so the ray will
			//              start from where the user is pointing
			//              and go straight ahead at the same angle as camera view
			hitRay = Camera.main.ScreenPointToRay (touch.position);
		}
	// The ray reaches at most 80 units. The name checks below are separate ifs on the same hit, so
	// the branch for whichever name matches is the one that acts.
	if (Physics.Raycast (hitRay, out hit, 80)) {
		if (hit.transform.name == "shop" || hit.transform.name == "add_shop(Clone)") {
			if (GameObject.Find ("trophy"))
				Destroy (GameObject.Find ("trophy"));
			// Stores the current scene name in music.BackToLevel and zeroes the two flags, which
			// the menu branch sets to 1 instead. It also stores "openshop" as 1 in PlayerPrefs
			// before leaving.
			music.BackToLevel = Application.loadedLevelName;
			music.to_grid = 0;
			music.levels_is_pressed = 0;
			PlayerPrefs.SetInt ("openshop", 1);
			Debug.Log (PlayerPrefs.GetInt ("openshop"));
			
			
			Debug.Log ("shop>main");

			// total_gold, GUI_golden and GUI_got_golden are used without a null check, so they
			// must exist. The optional objects are tested with Find first.
			GameObject.Find ("/Main Camera/result/total_gold").renderer.enabled = false;
			GameObject.Find ("GUI_golden").guiText.enabled = false;
			if (GameObject.Find ("GUI_disks"))
				GameObject.Find ("GUI_disks").guiText.enabled = false;
			((TextMesh)GameObject.Find ("/Main Camera/plate_parent/GUI_got_golden").GetComponent (typeof(TextMesh))).text = string.Empty;
			if (GameObject.Find ("/Main Camera/plate_parent/GUI_score"))
				Destroy (GameObject.Find ("/Main Camera/plate_parent/GUI_score").GetComponent (typeof(TextMesh)));
			if (GameObject.Find ("/Main Camera/pause/paused"))
				((TextMesh)GameObject.Find ("/Main Camera/pause/paused").GetComponent (typeof(TextMesh))).text = string.Empty;
			
			
			// The rotation is set while the instance has no parent. Assigning transform.parent
			// then keeps that world rotation, while the position and scale set afterwards are
			// relative to the camera.
			loading_screen = (GameObject)Instantiate (Resources.Load ("loading_screen-word"));
			Quaternion rot_shop = loading_screen.transform.localRotation;
			rot_shop.eulerAngles = new Vector3 (0, 180, 0);
			loading_screen.transform.localRotation = rot_shop;
			loading_screen.transform.parent = GameObject.Find ("Main Camera").transform;
			loading_screen.transform.localPosition = new Vector3 (0, 0, 0.26f);
			loading_screen.transform.localScale = new Vector3 (0.1f, 0.000353f, 0.05f);
			
			Application.LoadLevel ("Menu");

		}
		// This only logs; nothing else is tied to earn_free here.
		if (hit.transform.name == "earn_free") {
			Debug.Log ("showoffers");

		}
		
		// The inner if belongs to this name check, so tapping next loads index + 1 only when astar
		// is 1. At zero stars, result also turns off next's collider.
		if (hit.transform.name == "next")
		if (astar == 1) {
						Application.LoadLevel (Application.loadedLevel + 1);
								}

		if (hit.transform.name == "restart"||hit.transform.name == "restart2")
		{
			// Both restart and restart2 reload the current scene index.
			Application.LoadLevel(Application.loadedLevel);
				}
		if (hit.transform.name == "menu") {
			// Unlike the shop branch, this one needs pausedImg(Clone) to exist. It also clears the
			// Timer_3 text and destroys any plus/minus score popups, and it sets music.to_grid and
			// levels_is_pressed to 1.
			GameObject.Find("pausedImg(Clone)").renderer.enabled = false;
			if (GameObject.Find ("trophy"))
				Destroy (GameObject.Find ("trophy"));
			
			GameObject.Find ("/Main Camera/result/total_gold").renderer.enabled = false;
			GameObject.Find ("GUI_golden").guiText.enabled = false;
			if (GameObject.Find ("GUI_disks"))
				GameObject.Find ("GUI_disks").guiText.enabled = false;
			((TextMesh)GameObject.Find ("/Main Camera/plate_parent/GUI_got_golden").GetComponent (typeof(TextMesh))).text = string.Empty;
			
			if (GameObject.Find ("/Main Camera/plate_parent/GUI_score"))
				Destroy (GameObject.Find ("/Main Camera/plate_parent/GUI_score").GetComponent (typeof(TextMesh)));
			if (GameObject.Find ("/Main Camera/Timer_3(Clone)/Timer_3_Text"))
				Destroy (GameObject.Find ("/Main Camera/Timer_3(Clone)/Timer_3_Text").GetComponent (typeof(TextMesh)));
			if (GameObject.Find ("/Main Camera/pause/paused"))
				((TextMesh)GameObject.Find ("/Main Camera/pause/paused").GetComponent (typeof(TextMesh))).text = string.Empty;
				
			loading_screen = (GameObject)Instantiate (Resources.Load ("loading_screen-word"));
			Quaternion rot_pause = loading_screen.transform.localRotation;
			rot_pause.eulerAngles = new Vector3 (0, 180, 0);
			loading_screen.transform.localRotation = rot_pause;
			loading_screen.transform.parent = GameObject.Find ("Main Camera").transform;
			loading_screen.transform.localPosition = new Vector3 (0, 0, 0.26f);
			loading_screen.transform.localScale = new Vector3 (0.1f, 0.000353f, 0.05f);
			music.to_grid = 1;
			music.levels_is_pressed = 1;
			if (GameObject.Find ("plus_score(Clone)"))
				Destroy (GameObject.Find ("plus_score(Clone)"));
			if (GameObject.Find ("plus_five(Clone)"))
				Destroy (GameObject.Find ("plus_five(Clone)"));
			if (GameObject.Find ("plus_ten(Clone)"))
				Destroy (GameObject.Find ("plus_ten(Clone)"));
			if (GameObject.Find ("minus_five(Clone)"))
				Destroy (GameObject.Find ("minus_five(Clone)"));
			Application.LoadLevel ("Menu");
				
		}
	
	}
		
	}
}
