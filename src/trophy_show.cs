/*
 * Tracks and shows achievement trophies. Start loads counters and earned flags from PlayerPrefs,
 * asks the ppmanager object for XP and golden coins through temporary keys, and builds a
 * notification box held at zero scale under the main camera. FixedUpdate builds a fatigue panel
 * with restart and shop buttons once the static showfatigue is raised, and about every 200 physics
 * steps checks each unearned trophy. A met condition sets prize, starts wontrophy to flash that
 * material and message for two seconds, and saves the tr flag so it is not awarded again.
 */
using System;
using System.Collections;

[Serializable]
public class trophy_show : UnityEngine.MonoBehaviour {

	public UnityEngine.AudioClip trophy_Fatigue;
	public UnityEngine.AudioClip trophy_English;
	public UnityEngine.AudioClip trophy_Arabic;
	public UnityEngine.AudioClip trophy_Turkish;
	public UnityEngine.AudioClip trophy_Music;
	/// <summary>
	/// Entry 0 is the fatigue image; wontrophy reads the entry at the current prize.
	/// </summary>
	public UnityEngine.Material[] materials;
	/// <summary>
	/// Advanced 0.05 per physics step; the trophy checks run when it passes 10, which resets it to
	/// 0.
	/// </summary>
	public float ttt = 0f;
	public GUI_score S_score;
	public GUI_disks S_disks;
	public int prize = 0;
	public int thrown = 0;
	public int gcoins = 0;
	public UnityEngine.GameObject go;
	[NonSerialized]
	public static int showfatigue = 0;
	/// <summary>
	/// fatigue sets this to 1, and FixedUpdate builds the panel only while it is 0.
	/// </summary>
	public int fatigue_once = 0;
	public UnityEngine.GameObject band_object;
	public UnityEngine.GameObject cut_1;
	public UnityEngine.GameObject cut_2;
	public UnityEngine.GameObject wire;
	public UnityEngine.GameObject spawner;
	public UnityEngine.GameObject gc;
	/// <summary>
	/// Earned flags loaded from keys tr01 to tr12; 0 means the trophy has not been awarded.
	/// </summary>
	public int state01 = 0;
	public int state02 = 0;
	public int state03 = 0;
	public int state04 = 0;
	public int state05 = 0;
	public int state06 = 0;
	public int state07 = 0;
	public int state08 = 0;
	public int state09 = 0;
	public int state10 = 0;
	public int state11 = 0;
	public int state12 = 0;
	public int xp_level = 0;
	/// <summary>
	/// 1 when saved key L_Y1 or L_G1 equals 1; this is the condition for trophy 10.
	/// </summary>
	public int visit_new_planet = 0;
	/// <summary>
	/// Golden coin count read through ppmanager's tempGCoin key and compared by trophy 8.
	/// </summary>
	public int coin_buffer = 0;
	public UnityEngine.GameObject res_notification_txt;
	public UnityEngine.GameObject add_restart;
	public UnityEngine.GameObject add_shop;
	public UnityEngine.GameObject res_notification;

	/// <summary>
	/// InvokeRepeating calls this every 10 seconds, so the saved playtime counts seconds in steps
	/// of 10, and 3600 is one hour.
	/// </summary>
	public virtual void playtime () {
		UnityEngine.PlayerPrefs.SetInt ("playtime", ((UnityEngine.PlayerPrefs.GetInt ("playtime")  + 10)));
	}

	public virtual void Start () {
		// Attaches the AppControllerLinker component by its class name.
		this.gameObject.AddComponent ("AppControllerLinker");
		// The box is loaded from Resources and parented to the main camera at zero scale, so it
		// stays invisible until wontrophy enlarges it.
		res_notification = (( UnityEngine.GameObject ) UnityEngine.GameObject.Instantiate (UnityEngine.Resources.Load ("Notification_Box") ));
		res_notification.name = "res_notification";
		res_notification.transform.parent = UnityEngine.GameObject.Find ("Main Camera").transform;
		res_notification.transform.localPosition =  new UnityEngine.Vector3 (0f, 1.3f, 2.8f);
		// The rotation is copied, edited and written back because transform properties hand out
		// copies of the struct.
		UnityEngine.Quaternion notification_rotation = res_notification.transform.localRotation;
		notification_rotation.eulerAngles = new UnityEngine.Vector3 (0f, 0f, 270f);
		res_notification.transform.localRotation = notification_rotation;
		res_notification.transform.localScale =  new UnityEngine.Vector3 (0f, 0f, 0f);
		// Looked up by name after the box is instantiated, so the box's own text object can be
		// found.
		res_notification_txt = UnityEngine.GameObject.Find ("Notification_Text");
		res_notification_txt.transform.localScale =  new UnityEngine.Vector3 (0.016f, 0.11f, 12.7f);
		UnityEngine.Vector3 txt_position = res_notification_txt.transform.localPosition;
		txt_position.z = -177f;
		res_notification_txt.transform.localPosition = txt_position;
		go = UnityEngine.GameObject.Find ("ppmanager");
		// The value read from tempXP is not kept: the key is deleted and tempXP is overwritten
		// from xp_level below.
		go.SendMessage ("GetSecureXP");
		int tempXP = UnityEngine.PlayerPrefs.GetInt ("tempXP");
		UnityEngine.PlayerPrefs.DeleteKey ("tempXP");
		if ((( UnityEngine.PlayerPrefs.GetInt ("L_Y1") )  == 1)  || (( UnityEngine.PlayerPrefs.GetInt ("L_G1") )  == 1)) {
			visit_new_planet = 1;
		}
		tempXP = UnityEngine.PlayerPrefs.GetInt ("xp_level");
		xp_level = tempXP;
		UnityEngine.Debug.Log ("xp" + tempXP);
		gc = UnityEngine.GameObject.Find ("music_player");
		this.transform.localPosition =  new UnityEngine.Vector3 (0.018f, 0.71f, 3f);
		// First call after 1 second, then every 10 seconds while the component is active.
		this.InvokeRepeating ("playtime", 1f, 10f);
		thrown = UnityEngine.PlayerPrefs.GetInt ("thrown");
		// Same handshake as for XP: ppmanager fills tempGCoin, which is read into coin_buffer and
		// then deleted.
		go.SendMessage ("GetSecureGoldenCoin");
		coin_buffer = UnityEngine.PlayerPrefs.GetInt ("tempGCoin");
		UnityEngine.PlayerPrefs.DeleteKey ("tempGCoin");
		UnityEngine.Debug.Log ("gcoins" + gcoins);
		trophy_show.showfatigue = 0;
		 // Sets the static band.allowed to 1; fatigue sets it back to 0.
		 band.allowed = 1;
		// The trophy starts hidden; wontrophy and fatigue turn its renderer on.
		this.renderer.enabled = false;
		state01 = UnityEngine.PlayerPrefs.GetInt ("tr01");
		state02 = UnityEngine.PlayerPrefs.GetInt ("tr02");
		state03 = UnityEngine.PlayerPrefs.GetInt ("tr03");
		state04 = UnityEngine.PlayerPrefs.GetInt ("tr04");
		state05 = UnityEngine.PlayerPrefs.GetInt ("tr05");
		state06 = UnityEngine.PlayerPrefs.GetInt ("tr06");
		state07 = UnityEngine.PlayerPrefs.GetInt ("tr07");
		state08 = UnityEngine.PlayerPrefs.GetInt ("tr08");
		state09 = UnityEngine.PlayerPrefs.GetInt ("tr09");
		state10 = UnityEngine.PlayerPrefs.GetInt ("tr10");
		state11 = UnityEngine.PlayerPrefs.GetInt ("tr11");
		state12 = UnityEngine.PlayerPrefs.GetInt ("tr12");
		this.transform.localScale =  new UnityEngine.Vector3 (0.8f, 0f, 0.8f);
	}

	/// <summary>
	/// StartCoroutine runs this up to the yield at once, so the material uses the prize set just
	/// before the call. Prize 10 is the highest used, so materials needs at least 11 entries.
	/// </summary>
	public virtual System.Collections.IEnumerator wontrophy () {
		UnityEngine.PlayerPrefs.SetInt ("age", 0);
		this.audio.PlayOneShot (trophy_Music);
		this.renderer.material = materials[ prize ];
		this.renderer.enabled = true;
		// The box is shown at this scale for the two-second wait, after which both it and the
		// trophy are hidden again.
		res_notification.transform.localScale =  new UnityEngine.Vector3 (0.2f, 1.3f, 0.0001f);
		yield return new UnityEngine.WaitForSeconds (2f);
		this.renderer.enabled = false;
		res_notification.transform.localScale =  UnityEngine.Vector3.zero;
	}

	public virtual void fatigue () {
		this.collider.enabled = true;
		 band.allowed = 0;
		this.audio.PlayOneShot (trophy_Fatigue);
		this.renderer.material = materials[ 0 ];
		this.renderer.enabled = true;
		// Enlarges and centres the panel in front of the camera, then reveals the two band cut
		// objects.
		this.transform.localScale =  new UnityEngine.Vector3 (1.4f, 0.001f, 1.2f);
		this.transform.localPosition =  new UnityEngine.Vector3 (0f, 0f, 3f);
		UnityEngine.GameObject.Find ("band_cut_l").renderer.enabled=true;
		UnityEngine.GameObject.Find ("band_cut_r").renderer.enabled = true;
		fatigue_once = 1;
	}

	public virtual void FixedUpdate () {
		// Needs a fatigue request, fatigue not yet run for this instance, and a disk count that is
		// not 0; the wire is first moved down to y -1.
		if ((trophy_show.showfatigue == 1 && fatigue_once == 0 && S_disks.disks != 0)) {
			UnityEngine.Vector3 wire_position = wire.transform.position;
			wire_position.y = -1f;
			wire.transform.position = wire_position;
			this.StartCoroutine ("fatigue");
			// Restart and shop buttons are loaded from Resources and parented to the object named
			// trophy; the scale of one set next is replaced by the per-button scales below.
			add_restart = (( UnityEngine.GameObject ) UnityEngine.GameObject.Instantiate (UnityEngine.Resources.Load ("add_restart") ));
			add_shop = (( UnityEngine.GameObject ) UnityEngine.GameObject.Instantiate (UnityEngine.Resources.Load ("add_shop") ));
			 add_restart.transform.parent = UnityEngine.GameObject.Find ("trophy").transform;
			 add_shop.transform.parent = UnityEngine.GameObject.Find ("trophy").transform;
			add_shop.transform.localScale =  UnityEngine.Vector3.one;
			add_restart.transform.localScale =  UnityEngine.Vector3.one;
			add_shop.transform.localPosition =  new UnityEngine.Vector3 (0.045f, 0.75f, 0.3f);
			add_shop.transform.localScale =  new UnityEngine.Vector3 (0.47f, 0.28f, 0.22f);
			add_restart.transform.localPosition =  new UnityEngine.Vector3 (-0.28f, 94f, 0.28f);
			add_restart.transform.localScale =  new UnityEngine.Vector3 (0.15f, 0.16f, 0.16f);
			UnityEngine.Debug.Log (add_restart.transform.position);
		}
		// At 0.05 per step the checks run after about 201 steps, which is roughly four seconds at
		// a 0.02 s fixed timestep.
		ttt += 0.05f;
		if(!(ttt <= 10))
		{
			ttt = 0;
			// Score trophies are skipped while S_score is unassigned.
			if(S_score)
			{
				// Several checks can pass in one cycle: with a score of 160 and none earned, all
				// three blocks run and the last write wins, so the text and material show trophy 3
				// while 1 and 2 are saved too.
				if(S_score.score > 100  && state01 == 0)
				{
					((UnityEngine.TextMesh) res_notification_txt.GetComponent (typeof(UnityEngine.TextMesh))).text = "Score 100 Coins";
					res_notification_txt.transform.localScale =  new UnityEngine.Vector3 (0.015f, 0.1f, 0f);
					prize = 1;
					this.StartCoroutine ("wontrophy");
					UnityEngine.PlayerPrefs.SetInt ("tr01", 1);
					state01 = 1;
				}
				if(S_score.score > 125  && state02 == 0)
				{
					((UnityEngine.TextMesh)res_notification_txt.GetComponent (typeof(UnityEngine.TextMesh))).text = "Score 125 Coins";
					res_notification_txt.transform.localScale =  new UnityEngine.Vector3 (0.015f, 0.1f, 0f);
					prize = 2;
					this.StartCoroutine ("wontrophy");
					UnityEngine.PlayerPrefs.SetInt ("tr02", 1);
					state02 = 1;
				}
				if(S_score.score > 150  && state03 == 0)
				{
					((UnityEngine.TextMesh)res_notification_txt.GetComponent (typeof(UnityEngine.TextMesh))).text = "Score 150 Coins";
					res_notification_txt.transform.localScale =  new UnityEngine.Vector3 (0.015f, 0.1f, 0f);
					prize = 3;
					this.StartCoroutine ("wontrophy");
					UnityEngine.PlayerPrefs.SetInt ("tr03", 1);
					state03 = 1;
				}
			}
			// Needs both thrown, read once in Start, and the saved "thrown" count.
			if(thrown > 900 && state04 == 0 && UnityEngine.PlayerPrefs.GetInt("thrown") > 1000)
			{
				((UnityEngine.TextMesh)res_notification_txt.GetComponent (typeof(UnityEngine.TextMesh))).text = "Launch 1,000 Discs";
				res_notification_txt.transform.localScale =  new UnityEngine.Vector3 (0.015f, 0.1f, 0f);
				prize = 4;
				this.StartCoroutine ("wontrophy");
				UnityEngine.PlayerPrefs.SetInt ("tr04", 1);
				state04 = 1;
			}
			if(thrown > 2900 && state05 == 0 && UnityEngine.PlayerPrefs.GetInt("thrown") > 3000)
			{
				((UnityEngine.TextMesh)res_notification_txt.GetComponent (typeof(UnityEngine.TextMesh))).text = "Launch 3,000 Discs";
				res_notification_txt.transform.localScale =  new UnityEngine.Vector3 (0.015f, 0.1f, 0f);
				prize = 5;
				this.StartCoroutine ("wontrophy");
				UnityEngine.PlayerPrefs.SetInt ("tr05", 1);
				state05 = 1;
			}
			// playtime counts seconds, so 3600 is one hour and 10800 three hours.
			if(( UnityEngine.PlayerPrefs.GetInt ("playtime") )  > 3600 && state06 == 0)
			{
				((UnityEngine.TextMesh)res_notification_txt.GetComponent (typeof(UnityEngine.TextMesh))).text = "Play For An Hour";
				res_notification_txt.transform.localScale =  new UnityEngine.Vector3 (0.015f, 0.1f, 0f);
				prize = 6;
				this.StartCoroutine ("wontrophy");
				UnityEngine.PlayerPrefs.SetInt ("tr06", 1);
				state06 = 1;
			}
			if(( UnityEngine.PlayerPrefs.GetInt ("playtime") )  > 10800 && state07 == 0)
			{
				((UnityEngine.TextMesh)res_notification_txt.GetComponent (typeof(UnityEngine.TextMesh))).text = "Play for 3 Hours";
				res_notification_txt.transform.localScale =  new UnityEngine.Vector3 (0.015f, 0.1f, 0f);
				prize = 7;
				this.StartCoroutine ("wontrophy");
				UnityEngine.PlayerPrefs.SetInt ("tr07", 1);
				state07 = 1;
			}
			// coin_buffer is read only in Start and here, so this check depends on the Start value
			// passing 9900; each pass then re-fetches it and awards trophy 8 only above 10000.
			if(coin_buffer > 9900 && state08 == 0)
			{
				go.SendMessage ("GetSecureGoldenCoin");
				coin_buffer = UnityEngine.PlayerPrefs.GetInt ("tempGCoin");
				UnityEngine.PlayerPrefs.DeleteKey ("tempGCoin");
				if(coin_buffer > 10000)
				{
					((UnityEngine.TextMesh)res_notification_txt.GetComponent (typeof(UnityEngine.TextMesh))).text = "Own 10,000 Coins";
					res_notification_txt.transform.localScale =  new UnityEngine.Vector3 (0.015f, 0.1f, 0f);
					prize = 8;
					this.StartCoroutine ("wontrophy");
					UnityEngine.PlayerPrefs.SetInt ("tr08", 1);
					state08 = 1;
				}
			}
			// xp_level is loaded from PlayerPrefs only in Start, so this compares the level saved
			// when the scene began.
			if(xp_level > 9  && state09 == 0)
			{
				((UnityEngine.TextMesh)res_notification_txt.GetComponent (typeof(UnityEngine.TextMesh))).text = "XP level 10";
				res_notification_txt.transform.localScale =  new UnityEngine.Vector3 (0.015f, 0.1f, 0f);
				prize = 9;
				this.StartCoroutine ("wontrophy");
				UnityEngine.PlayerPrefs.SetInt ("tr09", 1);
				state09 = 1;
			}
			// visit_new_planet is likewise set only in Start.
			if(visit_new_planet == 1  && state10 == 0)
			{
				((UnityEngine.TextMesh)res_notification_txt.GetComponent (typeof(UnityEngine.TextMesh))).text = "Visit new planet";
				res_notification_txt.transform.localScale =  new UnityEngine.Vector3 (0.015f, 0.1f, 0f);
				prize = 10;
				this.StartCoroutine ("wontrophy");
				UnityEngine.PlayerPrefs.SetInt ("tr10", 1);
				state10 = 1;
			}
		}
	}

	public virtual void Main () {}
}
