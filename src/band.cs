/*
 * Positions and fires a touch-dragged object, scaling scene objects for the screen's
 * height-to-width ratio. Awake reads the purchased items, and Start uses them to pick the lifetime
 * and coin look, then rescales objects for one of three aspect ranges. Each frame Update sets
 * scene audio volumes, aims this object, and for touches on the "mask" collider drags @object
 * inside a clamped box. When such a touch is released, Update spawns a copy of ins, pushes it, and
 * starts osc. While osc has bool_osc at 1, Update swings this object's z on a damped sine.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class band : MonoBehaviour 
{
	public GameObject @object;
	public GameObject ins;
	public GUI_disks S_disks;
	public float angle;
	/// <summary>
	/// Used as Exp(decay * deltaTime) on each frame alone, not over elapsed time, so at 60 fps
	/// (h≈0.0167) the factor is about 0.705.
	/// </summary>
	public float decay = -20.9f;
	/// <summary>
	/// Set to 1 only during the middle stage of osc; while it is 1, Update overwrites this object's
	/// z.
	/// </summary>
	public int bool_osc;
	public RaycastHit hit;
	public Vector3 dest;
	public Material goldenmat;
	/// <summary>
	/// Static copy of the aim direction that Update writes each frame, the same value as dest.
	/// </summary>
	public static Vector3 distance;
	public int blueband;
	public int redband;
	public int goldenbonus;
	public GameObject handle_l;
	public GameObject handle_r;
	/// <summary>
	/// Counts frames since the last launch; a touch only counts once this is above 10.
	/// </summary>
	public int again;
	/// <summary>
	/// Number of counted launches (the "age" pref) at which fatigue fires: 45 with blueband,
	/// 1000000 with redband, otherwise the "life" pref.
	/// </summary>
	public int life;
	/// <summary>
	/// 0 or 1, used directly as the audio volume, so sound is either muted or full.
	/// </summary>
	public int state_se_;
	public float hh;
	public float ww;
	public GameObject go;
	/// <summary>
	/// Static gate: touches on the mask are ignored unless this is 1.
	/// </summary>
	public static int allowed = 1;
	public static int got_trails;
	public static int got_time;
	public static int got_disk1;
	public static int got_disk2;
	public static int got_dsilver;
	public static int got_dgold;
	public Vector3 F1;
	public Vector3 F2;
	public int levelid;
	/// <summary>
	/// Cleared at the start of each Update and set to 1 when an accepted touch hits the mask.
	/// </summary>
	public static int screentouched;

	/// <summary>
	/// Each item is fetched by messaging ppmanager, which copies it to its "tsell_N" pref key; the
	/// key is read and deleted, and a bought power-up applies again on every load.
	/// </summary>
	void Awake () 
	{
		go=GameObject.Find("ppmanager");
		go.SendMessage("r_item_1");
		blueband = PlayerPrefs.GetInt("tsell_1");
		PlayerPrefs.DeleteKey("tsell_1");
		go.SendMessage("r_item_2");
		redband = PlayerPrefs.GetInt("tsell_2");
		PlayerPrefs.DeleteKey("tsell_2");
		go.SendMessage("r_item_3");
		got_trails = PlayerPrefs.GetInt("tsell_3");
		PlayerPrefs.DeleteKey("tsell_3");
		go.SendMessage("r_item_4");
		got_time = PlayerPrefs.GetInt("tsell_4");
		PlayerPrefs.DeleteKey("tsell_4");
		go.SendMessage("r_item_5");
		got_dsilver = PlayerPrefs.GetInt("tsell_5");
		PlayerPrefs.DeleteKey("tsell_5");
		go.SendMessage("r_item_6");
		got_dgold = PlayerPrefs.GetInt("tsell_6");
		PlayerPrefs.DeleteKey("tsell_6");
		go.SendMessage("r_item_7");
		got_disk1 = PlayerPrefs.GetInt("tsell_7");
		PlayerPrefs.DeleteKey("tsell_7");
		go.SendMessage("r_item_8");
		got_disk2 = PlayerPrefs.GetInt("tsell_8");
		PlayerPrefs.DeleteKey("tsell_8");
		go.SendMessage("r_item_9");
		goldenbonus = PlayerPrefs.GetInt("tsell_9");
		PlayerPrefs.DeleteKey("tsell_9");
	}

	void Start () 
	{
		// After the rename, Find("pickable_coin") no longer finds this coin, so the coin-scale
		// steps below skip it.
		if(goldenbonus==1 && GameObject.Find("pickable_coin"))
		{
			GameObject.Find("pickable_coin").renderer.material = Resources.Load("goldenmat") as Material;
			GameObject.Find("pickable_coin").name="pickable_gold";
		}
		GameObject.Find("mask").transform.localScale = new Vector3(4, 1, 1.5f);
		levelid=Application.loadedLevel;
		Debug.Log("level__id"+levelid);
		hh = Screen.height;
		ww = Screen.width;
		SkinnedMeshRenderer skin1 = GameObject.Find("/Band_10/Armature/Parent").GetComponent<SkinnedMeshRenderer>();
		Mesh meshs1 = Resources.Load("cutted", typeof(Mesh)) as Mesh;
		skin1.sharedMesh = meshs1;	
 		life=PlayerPrefs.GetInt("life");

		if(blueband==1)life=45;
		// Checked after blueband, so redband wins when both were bought.
		if(redband==1)life=1000000;


		// Taken before any rescaling, so the spawner later gets the disk's mesh.
		Mesh spheremesh = GameObject.Find("disk").GetComponent<MeshFilter>().mesh;
		Debug.Log("h/w :"+(hh/ww));
		// The ranges overlap between 1.45 and 1.5: at 1.48 this block sets the spawner to (0.36,
		// 0.0135, 7.7), then the next block overwrites it with (0.4, 0.0135, 7.5). A 960x640
		// portrait ratio of exactly 1.5 hits only the middle block.
		if((hh/ww)<1.5f)
		{
			if(GameObject.Find("pickable_coin"))
			{
				Vector3 coin_scale = GameObject.Find("pickable_coin").transform.localScale;
				coin_scale.x = 16.61f;
				GameObject.Find("pickable_coin").transform.localScale = coin_scale;				
			}
				Vector3 timer_scale = GameObject.Find("Timer_3(Clone)").transform.localScale;
				timer_scale.x = -0.036f;
				GameObject.Find("Timer_3(Clone)").transform.localScale = timer_scale;	
				
				Vector3 stack_scale = GameObject.Find("diskstack").transform.localScale;
				stack_scale.z = 1.339f;
				GameObject.Find("diskstack").transform.localScale = stack_scale;				
 
			GameObject.Find("/Main Camera/result/coins____").transform.localPosition=new Vector3(-0.5f, 8, 1.65f);
			GameObject.Find("/Band_10/Armature/Parent/mover/spawner").transform.localScale=new Vector3(0.36f, 0.0135f, 7.7f);
			GameObject.Find("disk").transform.localScale=new Vector3(0.32f, 0.06f, 0.37f);		
			GameObject.Find("pause").transform.localScale = new Vector3(0.05f, 0, 0.055f);		
		}
		if((hh/ww)>1.45f && (hh/ww)<1.7f)
		{
			GameObject.Find("pause").transform.localScale = new Vector3(0.05f, 0, 0.05f);
			GameObject.Find("/Main Camera/result/coins____").transform.localPosition=new Vector3(-0.5f, 8, 1.65f);
			GameObject.Find("/Main Camera/result/coins____").transform.localScale=new Vector3(0.6f, 0, 0.6f);
 
			GameObject.Find("/Band_10/Armature/Parent/mover/spawner").transform.localScale=new Vector3(0.4f, 0.0135f, 7.5f);
		}
		// For example, 1136/640 ≈ 1.775 lands here.
		if((hh/ww)>=1.7f)
		{
			Vector3 timer_scale = GameObject.Find("Timer_3(Clone)").transform.localScale;
			timer_scale.y = -0.03182f;
			GameObject.Find("Timer_3(Clone)").transform.localScale = timer_scale;
			
				Vector3 stack_scale = GameObject.Find("diskstack").transform.localScale;
				stack_scale.z = 0.98f;
				GameObject.Find("diskstack").transform.localScale = stack_scale;		
				
			if(GameObject.Find("pickable_coin"))
			{
				Vector3 coin_scale = GameObject.Find("pickable_coin").transform.localScale;
				coin_scale.x = 21.3f;
				GameObject.Find("pickable_coin").transform.localScale = coin_scale;				
			}
				
			GameObject.Find("/Main Camera/result/coins____").transform.localPosition=new Vector3(-0.5f, 8, 1.65f);
			GameObject.Find("/Band_10/Armature/Parent/mover/spawner").transform.localScale=new Vector3(0.42f, 0.0135f, 7);
			GameObject.Find("disk").transform.localScale=new Vector3(0.37f, 0.06f, 0.32f);
			GameObject.Find("pause").transform.localScale = new Vector3(0.054f, 0, 0.045f);
		}
		
		// Placed after the ratio blocks so every layout gets the same spawner position, mesh and
		// material as the disk.
		GameObject.Find("/Band_10/Armature/Parent/mover/spawner").transform.localPosition=new Vector3(4.6f, 0, -0.13f);
		GameObject.Find("/Band_10/Armature/Parent/mover/spawner").GetComponent<MeshFilter>().mesh = spheremesh;
		GameObject.Find("/Band_10/Armature/Parent/mover/spawner").renderer.material = GameObject.Find("disk").renderer.material;
		
		
		// Any other stored value leaves state_se_ at its default of 0 (muted).
		if(PlayerPrefs.GetInt("se_state")==1 )state_se_=1;
		if(PlayerPrefs.GetInt("se_state")==0 )state_se_=0;
		
		// Mirrored in x; the aim is the normalized sum of the unit directions toward both points.
		F1 = new Vector3(0.9f, 0,0.5f);
		F2 = new Vector3(-0.9f,0,0.5f);
	}

	void Update () 
	{
		// Re-applied every frame, so a change to state_se_ reaches these sources at once.
		if(GameObject.Find("/Main Camera/result"))GameObject.Find("/Main Camera/result").audio.volume=state_se_;
		if(GameObject.Find("/Main Camera/Plane"))GameObject.Find("/Main Camera/Plane").audio.volume=state_se_;
		if(GameObject.Find("/Main Camera/pause"))GameObject.Find("/Main Camera/pause").audio.volume=state_se_;
		if(GameObject.Find("/Main Camera/Pause_darkness"))GameObject.Find("/Main Camera/Pause_darkness").audio.volume=state_se_;
		if(GameObject.Find("/Main Camera/trophy"))GameObject.Find("/Main Camera/trophy").audio.volume=state_se_;
		if(GameObject.Find("disk"))GameObject.Find("disk").audio.volume=state_se_;
		if(GameObject.Find("/Band_10/Armature/Parent/mover"))GameObject.Find("/Band_10/Armature/Parent/mover").audio.volume=state_se_;
		if(GameObject.Find("GUI_time"))GameObject.Find("GUI_time").audio.volume=state_se_;
		float x = transform.position.x;
		float y = transform.position.y;
		var a = new Vector3(x, y, transform.position.z);
		// At the origin, the two unit vectors are (±0.874, 0, 0.486); their sum (0, 0, 0.971)
		// normalizes to (0, 0, 1).
		Vector3 f = (((F1 - a).normalized + (F2 - a).normalized).normalized);
		distance=f;
		
		dest = f;
		again=again+1;
		var h = Time.deltaTime;

		var i = Mathf.Abs(@object.transform.position.z);
 		var z= transform.position.z;
		// Maps z linearly to s: z = -1 gives 0 and z = 0.45 gives 1.
		var s = (z - -1) * 1 / 1.45f
		+ 0;
 		
		if(bool_osc==1)
		{
		// Oscillates around 0.45 by up to 0.1. The phase grows by 0.5 per frame through angle,
		// plus 50·s from the current z, so each frame's output feeds the next phase.
		var f1 = 0.45f + 0.1f /*trem mola*/
		* Mathf.Sin(0.5f * angle + 50 * s)/*velocidad del pendulo*/
		* Mathf.Exp(decay * h)/*cauda do pendulo*/
		;
		Vector3 position = transform.position;
		position.z = f1;
		transform.position = position;
		angle++;
		GameObject.Find("/Band_10/Armature/Parent/mover/spawner").renderer.enabled=false;
		}
		
		screentouched = 0;

		var touches = iPhoneInput.touches;
		for (var i1=0;i1<touches.Length;i1++)
		{
			Ray ray = Camera.main.ScreenPointToRay (touches[i1].position);
			// All five must hold: a hit on "mask" within 100 units, at least one disk left, more
			// than 10 frames since the last launch, and allowed set to 1.
			if (Physics.Raycast (ray, out hit, 100) && hit.transform.name=="mask" && S_disks.disks>0 && again>10 && allowed==1) 
			{
				screentouched = 1;
				if(touches[i1].phase == iPhoneTouchPhase.Began || touches[i1].phase == iPhoneTouchPhase.Moved)
				{
				// The z of the world origin in camera space is its depth along the view axis, so
				// the touch is projected onto the plane at that depth.
				var targetSpace = Camera.main.transform.InverseTransformPoint(0, 0, 0);
				@object.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(touches[i1].position.x,touches[i1].position.y, targetSpace.z - 0));
				
					
					SkinnedMeshRenderer skin = GameObject.Find("/Band_10/Armature/Parent").GetComponent<SkinnedMeshRenderer>();
					Mesh meshs = Resources.Load("cutted", typeof(Mesh)) as Mesh;
					skin.sharedMesh = meshs;				
				
				
				
				// Keeps @object inside z in [-1.25, 0.45] and x in [-1.6, 1.6].
				if(@object.transform.position.z>0.45f)
				{
					Vector3 clamped = @object.transform.position;
					clamped.z = 0.45f;
					@object.transform.position = clamped;
				}
				
				if(@object.transform.position.z<-1.25f)
				{
					Vector3 clamped = @object.transform.position;
					clamped.z = -1.25f;
					@object.transform.position = clamped;
				}
				
				if(@object.transform.position.x>1.6f)
				{
					Vector3 clamped = @object.transform.position;
					clamped.x = 1.6f;
					@object.transform.position = clamped;
				}
				
				if(@object.transform.position.x<-1.6f)
				{
					Vector3 clamped = @object.transform.position;
					clamped.x = -1.6f;
					@object.transform.position = clamped;
				}


				}
				if(touches[i1].phase == iPhoneTouchPhase.Ended)
				{
					// Age only grows above level 14, but the life check below runs on every
					// release.
					if(levelid>14)
					PlayerPrefs.SetInt("age", PlayerPrefs.GetInt("age")+1);
					
					GameObject.Find("/Band_10/Armature/Parent/mover/spawner").renderer.enabled=false;
					print("age pp is"+PlayerPrefs.GetInt("age"));
					// Reaching life resets age, raises the fatigue and timer-cut flags, and hides
					// the timer by scaling it to zero.
					if (PlayerPrefs.GetInt("age")==life)
					{
					PlayerPrefs.SetInt("age", 0);
					trophy_show.showfatigue = 1;
					GUI_timer.cut = 1;
					GameObject.Find("Timer_3(Clone)").transform.localScale= Vector3.zero;
					}
					PlayerPrefs.SetInt("thrown", PlayerPrefs.GetInt("thrown")+1);
					GameObject ad;
					S_disks.disks = S_disks.disks-1;
					ad = (GameObject)Instantiate(ins, transform.position, Quaternion.identity);
					// Force is minus 1000 times this object's position, so it points back through
					// the origin: a position of (0, 0, -1) gives (0, 0, 1000).
					ad.rigidbody.AddForce(a*-1000);
					StartCoroutine ("osc");
					transform.audio.pitch = Random.Range(1.1f, 1.2f);
					transform.audio.Play();
					// Restarts the frame count, so the next launch needs at least 11 more frames.
					again = 0;
					// Each projectile is removed two seconds after it spawns.
					Destroy(ad,2);
				}
			}
		}
	}

	IEnumerator osc ()
	{
		helper.f = 1;
		yield return new WaitForSeconds (0.1f);
		bool_osc = 1;		
		yield return new WaitForSeconds (0.35f);
		float a = 0.48f;
		Vector3 f = @object.transform.position;
		f.z = a;
		@object.transform.position = f;
		bool_osc = 0;
		helper.f = 0;
	}

	/// <summary>
	/// Blends "osc" toward full weight over 0.3 s, then Play in its default mode stops other clips
	/// in the same layer.
	/// </summary>
	void oscilation()
	{
			animation.Blend("osc",1,0.3f);
			animation.Play("osc");
	}

	void map(object x)
	{

		float c= -1;
		float d= 0.45f;
		
		int s= 0;
		int v = 1;
	}
	
	void LaunchProjectile ()
	{
		// Only writes a fixed marker line to the console.
		print(">>>>>>>>>>>>>>>>>>");
	}
}
