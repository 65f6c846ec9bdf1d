/*
 * Keeps one persistent music and shared-state object alive across scene loads. Awake keeps the
 * first instance, destroys any later copy and marks the survivor DontDestroyOnLoad. After each
 * load, OnLevelWasLoaded records the scene name and index, copies the inspector font and material
 * into static fields, and stores a theme number in PlayerPrefs for some indices. Update restarts
 * the AudioSource whenever it stops and picks the clip by matching the scene name against fixed
 * groups. Other scripts use the static fields: pause sets to_grid and levels_is_pressed, and
 * pusher reads vol.
 */
using UnityEngine;

[System.Serializable]
public class music : MonoBehaviour
{
	public AudioClip track0;
	public AudioClip track1;
	public AudioClip track2;
	public AudioClip track3;
	public AudioClip track4;
	public AudioClip track5;
	public AudioClip track6;
	public AudioClip track7;
	public AudioClip track8;
	public AudioClip track9;
	public AudioClip track10;
	public AudioClip track11;
	
	/// <summary>
	/// Shared volume, copied into the AudioSource every frame by Update; Awake sets it to 0 when
	/// the se_state preference is 0, and pusher plays its sound only when it equals 1.
	/// </summary>
	[System.NonSerialized]
	public static float vol;
	
	public string this_scene;
	
	public int this_scene_id;
	
	public Font font_font;
	
	public Material font_material;
	
	/// <summary>
	/// Static copies of font_font and font_material, refreshed on every scene load so scripts in
	/// the new scene can reach them without a reference to this object.
	/// </summary>
	[System.NonSerialized]
	public static Font Font1;
	
	[System.NonSerialized]
	public static Material Font1_m;
	
	[System.NonSerialized]
	public static int sliding;
	
	[System.NonSerialized]
	public static int to_grid;
	
	[System.NonSerialized]
	public static int levels_is_pressed;
	
	[System.NonSerialized]
	public static int ne;
	
	[System.NonSerialized]
	public static string BackToLevel;
	
	[System.NonSerialized]
	public static int p1;
	
	[System.NonSerialized]
	public static int p2;
	
	[System.NonSerialized]
	public static int itemID;
	
	public Material stack_cloth;
	
	public Material stack_beach;
	
	public Material stack_candy;
	
	public Material stack_wood;
	
	public Material stack_music;
	
	[System.NonSerialized]
	static music instance = null; 
	
	public void OnLevelWasLoaded()
	{
		// Frees assets that the previous scene used and nothing references any more.
		Resources.UnloadUnusedAssets();
		Font1 =font_font;
		Font1_m = font_material;
		this_scene = Application.loadedLevelName;
		this_scene_id = Application.loadedLevel;
		print(this_scene_id+" is loaded!!");
		// Scene index 0 hides the loading bar through progressbar.
		if(this_scene_id ==0){
			StartCoroutine("progressbar");
		}
		// Indices 15, 25 and 35 store themes 2, 3 and 4; any other index leaves current_theme
		// unchanged.
		if(this_scene_id ==15){
			PlayerPrefs.SetInt("current_theme", 2);
		}
		if(this_scene_id ==25){
			PlayerPrefs.SetInt("current_theme", 3);
		}
		if(this_scene_id ==35){
			PlayerPrefs.SetInt("current_theme", 4);
		}
	}
	
	public void progressbar()
	{
		// Needs an object with exactly this name in the scene, otherwise Find returns null and the
		// next line throws; a zero scale hides the bar.
		GameObject progress_bar = GameObject.Find("progrss_bar_loading");
		progress_bar.transform.localScale = new Vector3 (0f, 0f, 0f);
	}
			
	public static music GetInstance()
	{
		return instance;
	}
	
	public void Awake()
	{
		// GetInt returns 0 for a missing key, so on a first run, or with a stored 0, the tilt
		// factor becomes 40.
		if(PlayerPrefs.GetInt("tilt_factor") ==0){
			PlayerPrefs.SetInt("tilt_factor", 40);
		}
		if(PlayerPrefs.GetInt("se_state") ==0){
		vol = 0;
		} 
		
		// A copy that arrives with a reloaded scene destroys its own GameObject, so only the first
		// object survives and the music is not doubled or restarted.
		if(instance!=null && instance != this) 
		{
			Destroy(this.gameObject);
		}
		else
		{
			instance = this;
			DontDestroyOnLoad(this.gameObject);
		
		}
		

				
			
	}
	
	
	
	
	
	
	public void Start () 
	{
		
	}
	
	public void Update()
	{
		
		// Playback is restarted before the clip is chosen, so a stopped source resumes in the same
		// frame.
		if(this.audio.isPlaying == false)
		{
			this.audio.Play ();
		}
		// Menu and init use track0, C1–C10 track1, Y1–Y10 track2, G1–G10 track3, B1–B10 track4 and
		// W1–W10 track5; any other name, such as "C11", leaves clip, volume and loop as they were.
		if((this_scene == "Menu")||(this_scene == "init"))
		{
			// Clip, volume and loop are assigned again every frame, so a change to vol is heard on
			// the next frame.
			this.audio.clip = track0;
			this.audio.volume = vol;
			this.audio.loop = true;
		}
		else
		if((this_scene == "C1")||(this_scene == "C2")||(this_scene == "C3")||(this_scene == "C4")||(this_scene == "C5")||(this_scene == "C6")||(this_scene == "C7")||(this_scene == "C8")||(this_scene == "C9")||(this_scene == "C10"))
		{
			this.audio.clip = track1;
			this.audio.volume = vol;
			this.audio.loop = true;
		}
		else
		if((this_scene == "Y1")||(this_scene == "Y2")||(this_scene == "Y3")||(this_scene == "Y4")||(this_scene == "Y5")||(this_scene == "Y6")||(this_scene == "Y7")||(this_scene == "Y8")||(this_scene == "Y9")||(this_scene == "Y10"))
		{
			this.audio.clip = track2;
			this.audio.volume = vol;
			this.audio.loop = true;
		}
		else
		if((this_scene == "G1")||(this_scene == "G2")||(this_scene == "G3")||(this_scene == "G4")||(this_scene == "G5")||(this_scene == "G6")||(this_scene == "G7")||(this_scene == "G8")||(this_scene == "G9")||(this_scene == "G10"))
		{
			this.audio.clip = track3;
			this.audio.volume = vol;
			this.audio.loop = true;
		}
		else
		if((this_scene == "B1")||(this_scene == "B2")||(this_scene == "B3")||(this_scene == "B4")||(this_scene == "B5")||(this_scene == "B6")||(this_scene == "B7")||(this_scene == "B8")||(this_scene == "B9")||(this_scene == "B10"))
		{
			this.audio.clip = track4;
			this.audio.volume = vol;
			this.audio.loop = true;
		}
		else
		if((this_scene == "W1")||(this_scene == "W2")||(this_scene == "W3")||(this_scene == "W4")||(this_scene == "W5")||(this_scene == "W6")||(this_scene == "W7")||(this_scene == "W8")||(this_scene == "W9")||(this_scene == "W10"))
		{
			this.audio.clip = track5;
			this.audio.volume = vol;
			this.audio.loop = true;
		}
	
	
	
	}

}
