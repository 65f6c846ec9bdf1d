/*
 * Unity splash screen that picks a background material by screen aspect ratio on start, fills
 * saved preferences with minimum defaults, then after 1.5 seconds shows the splash material,
 * raises the music player by 10 units, saves a clamped average of five readings as "setpoint" and
 * loads scene 1.
 */
using UnityEngine;

[System.Serializable]
public class SplashScreen : MonoBehaviour
{
	public float reading1;
	public float reading2;
	public float reading3;
	public float reading4;
	public float reading5;
	public float average_reading;
	public int seen;
	public Material splash_material;
    public float screenHeight;
    public float screenWidth;
    public Material ThreeToTwoMaterial;
    public Material SixteenByNineMaterial;
	public void Start()
	{
		screenHeight = Screen.height;
		screenWidth = Screen.width;
		Debug.Log("HHHHH ===="+screenHeight);
		Debug.Log("WWWWW ===="+screenWidth);
		// Ratio is height over width: 960/640 = 1.5 picks the 3:2 material, 1920/1080 ≈ 1.78 picks
		// 16:9, and 1.45 or below keeps the current material.
		if(screenHeight/screenWidth > 1.45f && screenHeight/screenWidth < 1.7f)
		renderer.material = ThreeToTwoMaterial;
		
		if(screenHeight/screenWidth >= 1.7f)
		renderer.material = SixteenByNineMaterial;
		
		// Unset keys read as 0, so a first run starts with 19 lives.
		if (PlayerPrefs.GetInt("life") <1){
			PlayerPrefs.SetInt("life",19);
		}
		Debug.Log(PlayerPrefs.GetInt("life")+" :::: life");
		PlayerPrefs.SetInt("L_C1", 1);
		PlayerPrefs.SetInt("L_W1", 1);
		GameObject ppmanager = GameObject.Find("ppmanager");
		if(PlayerPrefs.GetInt("cash") <100)PlayerPrefs.SetInt("cash",100);
		if(PlayerPrefs.GetInt("se_state")==0)PlayerPrefs.SetInt("se_state",1);
		PlayerPrefs.SetInt("state",1);
		PlayerPrefs.SetInt("current_theme",0);

	}

	public void FixedUpdate()
	{
		if(Time.time <= 1.5f) return;
		renderer.material = splash_material;
		float y = GameObject.Find("music_player").transform.localPosition.y + 10;
		Vector3 position = GameObject.Find("music_player").transform.localPosition;
		position.y = y;
		GameObject.Find("music_player").transform.localPosition = position;
		// The average is clamped to 0–70 and then truncated, so an average of 72.4 is stored as
		// 70.
		average_reading = (reading1 + reading2 + reading3 + reading4 + reading5) / 5;
		if(average_reading > 70) average_reading = 70;
		if(average_reading < 0) average_reading = 0;
		PlayerPrefs.SetInt("setpoint", (int)average_reading);
		Debug.Log(average_reading);
		Application.LoadLevel(1);
	}
}
