/*
 * Adapts the main menu layout to the device's screen shape at startup. Start locks the camera
 * aspect at 0.666, takes the screen's height-to-width ratio and, in up to three ratio bands,
 * rescales and moves scene objects looked up by name. The four static helpers each overwrite one
 * axis of a named object's local scale or position and keep the other two. Every Find here must
 * succeed, since a missing or inactive object makes the following transform access throw.
 */
using UnityEngine;

[System.Serializable]
public class camera_mm : MonoBehaviour {
public float factor = 1;
public float force = 1;
public float w;
public float h;
public GameObject audio_state;
public GameObject se_state;
public float AccelerometerUpdateInterval = 1.0F / 60.0F;
public float LowPassKernelWidthInSeconds = 1.0F;
private float LowPassFilterFactor;
private float lowPassValue;
public GameObject menuslideobj;
public float hh;
public float ww;
	/// <summary>
	/// With the default 60 updates per second and a one-second kernel, LowPassFilterFactor comes
	/// out as 1/60, about 0.0167.
	/// </summary>
	public camera_mm() {
		LowPassFilterFactor = AccelerometerUpdateInterval / LowPassKernelWidthInSeconds;
	}
	/// <summary>
	/// Vector3 is a struct, so the scale is copied out, one component is changed and the whole
	/// vector is written back; assigning t.localScale.x directly would not compile.
	/// </summary>
	private static void SetScaleX(string name, float value) {
		Transform t = GameObject.Find(name).transform;
		Vector3 s = t.localScale;
		s.x = value;
		t.localScale = s;
	}
	private static void SetScaleY(string name, float value) {
		Transform t = GameObject.Find(name).transform;
		Vector3 s = t.localScale;
		s.y = value;
		t.localScale = s;
	}
	private static void SetScaleZ(string name, float value) {
		Transform t = GameObject.Find(name).transform;
		Vector3 s = t.localScale;
		s.z = value;
		t.localScale = s;
	}
	/// <summary>
	/// Same read-modify-write as the scale helpers, but on localPosition, so the position's y and z
	/// stay as set in the scene.
	/// </summary>
	private static void SetPositionX(string name, float value) {
		Transform t = GameObject.Find(name).transform;
		Vector3 p = t.localPosition;
		p.x = value;
		t.localPosition = p;
	}
	// Use this for initialization
	public virtual void Start () {
		audio_state = GameObject.Find("audio_state");
		se_state = GameObject.Find("se_state");
		menuslideobj = GameObject.Find("mm");
		// Screen sizes are ints but are stored in floats so that hh/ww divides in floating point;
		// a screen 1080 wide and 1920 high gives 1.78, not 1.
		hh = Screen.height;
		ww = Screen.width;
		GetComponent<Camera>().aspect = 0.666f;
		// These two logs only mark ratios outside the 1.5 to 1.7 range and do not affect the
		// layout.
		if(hh/ww > 1.7f) Debug.Log("_)_)_)_)_)_)_");
		if(hh/ww < 1.5f) Debug.Log("_)_)_)_)_)_)_");
		Debug.Log("h/w :" + (hh/ww));
		// First band, ratios strictly between 1.45 and 1.7, for example 800 wide by 1280 high
		// giving 1.6. Ratios between 1.45 and 1.5 also enter the next block, which then overrides
		// the menu slide, arrow and icon scales set here.
		if(hh/ww > 1.45f && hh/ww < 1.7f) {
			menuslideobj.transform.localScale = new Vector3(5.4f,0.55f,8f);
			SetScaleY("arrow", 2.85f);
			GameObject.Find("cloth_icon").transform.localScale = new Vector3(11.06f,21.22f,0);
			GameObject.Find("wood_icon").transform.localScale = new Vector3(12.26f,23f,0);
			GameObject.Find("candy_icon").transform.localScale = new Vector3(11.5f,22.9f,0);
			GameObject.Find("garage_icon").transform.localScale = new Vector3(13.82f,26.77f,0);
			SetScaleZ("sblock_ne1_", 2);
			SetScaleZ("sblock_ne2_", 2);
		}
		// Second band, ratios below 1.5, such as 1536 wide by 2048 high at 1.33. The tblock
		// objects keep their y and z scale and get an x of 1.87.
		if(hh/ww < 1.5f) {
			GameObject.Find("tut_slide").transform.localScale = new Vector3(1.81f,0.36f,3.07f);
			GameObject.Find("GameObject").transform.localPosition = new Vector3(102.8f,175.3f,-60.2f);
			GameObject.Find("GameObject").transform.localScale = new Vector3(1,1.1f,1);
			SetScaleX("tblock_1_", 1.87f);
			SetScaleX("tblock_2_", 1.87f);
			SetScaleX("tblock_3_", 1.87f);
			SetScaleX("tblock_4_", 1.87f);
			SetScaleX("tblock_5_", 1.87f);
			SetScaleX("tblock_6_", 1.87f);
			SetScaleX("tblock_7_", 1.87f);
			SetScaleX("tblock_8_", 1.87f);
			SetScaleX("tblock_9_", 1.87f);
			SetScaleX("tblock_10_", 1.87f);
			SetScaleX("tblock_11_", 1.87f);
			SetScaleX("tblock_12_", 1.87f);
			GameObject.Find("cloth_icon").transform.localScale = new Vector3(13.0f,27.0f,0);
			GameObject.Find("wood_icon").transform.localScale = new Vector3(14.0f,28.0f,0);
			GameObject.Find("candy_icon").transform.localScale = new Vector3(13.0f,27.0f,0);
			GameObject.Find("garage_icon").transform.localScale = new Vector3(13.0f,26.0f,0);
			GameObject.Find("arrow").transform.localPosition = new Vector3(59.5f, 137.36f, -84f);
			GameObject.Find("arrow").transform.localScale = new Vector3(3.02f,2.8f,0);
			GameObject.Find("coins").transform.localScale = new Vector3(0.041f,0.044f,0.044f);
			GameObject.Find("earn_free").transform.localScale = new Vector3(1.3f,0.65f,3.3f);
			menuslideobj.transform.localScale = new Vector3(4.85f,0.65f,8f);
			GameObject.Find("ok_shop").transform.localScale = new Vector3(0.075f,0,0.08f);
			// The position helper changes only x, so the ok labels keep their scene heights and
			// depths.
			SetPositionX("ok_shop", 2.14f);
			SetScaleX("ok_trophies", 0.08f);
			SetPositionX("ok_trophies", 2.14f);
			SetScaleX("ok_info", 0.056f);
			SetPositionX("ok_info", 1.46f);
			GameObject.Find("shop_button").transform.localPosition = new Vector3(3.49f, 4.69f, 3.3336f);
			GameObject.Find("trophy_button").transform.localPosition = new Vector3(-3.35f, 4.68f, 3.41f);
			SetScaleZ("ok_tut", 0.29f);
		}
		// Third band, ratios above 1.7, such as 1080 wide by 1920 high at 1.78. A ratio of exactly
		// 1.7 matches none of the three conditions and leaves the scene layout unchanged.
		if(hh/ww > 1.7f) {
			GameObject.Find("tut_slide").transform.localScale = new Vector3(2.03f,0.4f,2.6f);
			GameObject.Find("cloth_icon").transform.localScale = new Vector3(15.7f,26,0);
			GameObject.Find("wood_icon").transform.localScale = new Vector3(14.25f,23,0);
			GameObject.Find("candy_icon").transform.localScale = new Vector3(13.38f,22.9f,0);
			GameObject.Find("garage_icon").transform.localScale = new Vector3(15.44f,26.77f,0);
			GameObject.Find("tr_01").transform.localScale = new Vector3(1.92f,1.5f,0.001f);
			GameObject.Find("tr_02").transform.localScale = new Vector3(1.92f,1.5f,0.001f);
			GameObject.Find("tr_03").transform.localScale = new Vector3(1.92f,1.5f,0.001f);
			GameObject.Find("tr_04").transform.localScale = new Vector3(1.92f,1.5f,0.001f);
			GameObject.Find("tr_05").transform.localScale = new Vector3(1.92f,1.5f,0.001f);
			GameObject.Find("tr_06").transform.localScale = new Vector3(1.92f,1.5f,0.001f);
			GameObject.Find("tr_07").transform.localScale = new Vector3(1.92f,1.5f,0.001f);
			GameObject.Find("tr_08").transform.localScale = new Vector3(1.92f,1.5f,0.001f);
			GameObject.Find("tr_09").transform.localScale = new Vector3(1.92f,1.5f,0.001f);
			GameObject.Find("tr_10").transform.localScale = new Vector3(1.92f,1.5f,0.001f);
			GameObject.Find("tr_11").transform.localScale = new Vector3(1.92f,1.5f,0.001f);
			GameObject.Find("tr_12").transform.localScale = new Vector3(1.92f,1.5f,0.001f);
			GameObject.Find("GameObject").transform.localPosition = new Vector3(102.8f,167,-60.2f);
			GameObject.Find("GameObject").transform.localScale = new Vector3(1,0.91f,1);
			SetScaleX("item_03", 2.5f);
			SetScaleY("item_04", 1.25f);
			SetScaleY("item_05", 1.1f);
			SetScaleY("item_06", 1.1f);
			SetScaleY("item_07", 1.1f);
			SetScaleY("item_08", 1.1f);
			SetScaleY("item_09", 1.1f);
			// The sblock and tblock objects keep their x and y and only get a new z scale here.
			SetScaleZ("sblock_ne1_", 1.775f);
			SetScaleZ("sblock_ne2_", 1.775f);
			SetScaleZ("sblock_0_", 1.31f);
			SetScaleZ("sblock_-1_", 1.31f);
			SetScaleZ("sblock_1_", 1.31f);
			SetScaleZ("sblock_2_", 1.31f);
			SetScaleZ("sblock_3_", 1.31f);
			SetScaleZ("sblock_4_", 1.31f);
			SetScaleZ("sblock_5_", 1.31f);
			SetScaleZ("sblock_6_", 1.31f);
			SetScaleZ("sblock_7_", 1.31f);
			SetScaleZ("sblock_8_", 1.31f);
			SetScaleZ("sblock_9_", 1.31f);
			SetScaleZ("tblock_1_", 1.31f);
			SetScaleZ("tblock_2_", 1.31f);
			SetScaleZ("tblock_3_", 1.31f);
			SetScaleZ("tblock_4_", 1.31f);
			SetScaleZ("tblock_5_", 1.31f);
			SetScaleZ("tblock_6_", 1.31f);
			SetScaleZ("tblock_7_", 1.31f);
			SetScaleZ("tblock_8_", 1.31f);
			SetScaleZ("tblock_9_", 1.31f);
			SetScaleZ("tblock_10_", 1.31f);
			SetScaleZ("tblock_11_", 1.31f);
			SetScaleZ("tblock_12_", 1.31f);
			menuslideobj.transform.localScale = new Vector3(5.4f,0.55f,6.9f);
			GameObject.Find("coins").transform.localScale = new Vector3(0.041f,0.044f,0.036f);
			SetScaleZ("ok_info", 0.084f);
			SetScaleZ("ok_tut", 0.215f);
			GameObject.Find("ok_tut").transform.localPosition = new Vector3(-55f,98.7f,-78.2f);
			SetScaleZ("ok_shop", 0.065f);
			SetScaleZ("ok_trophies", 0.075f);
			GameObject.Find("arrow").transform.localPosition = new Vector3(59.5f, 137.36f, -84f);
			GameObject.Find("arrow").transform.localScale = new Vector3(2.4f,3,0);
			// mm is the object already held in menuslideobj, so this changes only its z, from the
			// 6.9 set above to 6.85.
			SetScaleZ("mm", 6.85f);
		}
	}
	public virtual void Main (){}
}
