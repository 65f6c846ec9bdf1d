/*
 * When started, locks the attached camera to a 0.666 aspect and loads the saved setpoint into
 * shift.
 */
using UnityEngine;

[System.Serializable]
public class camera : MonoBehaviour {
public UnityScript.Lang.Array mean_list = new UnityScript.Lang.Array();
public float mean_read_0;
public float mean_read_1;
public float mean_read_2;
public float mean_read_3;
public float mean_read_4;
private float mean_avg;
public int alpha = 20;
public int onoff;
public int shift;
	// Use this for initialization
	public virtual void Start () {
		GetComponent<Camera>().aspect = 0.666f;
		// GetInt returns 0 when no setpoint has been saved.
		shift = PlayerPrefs.GetInt("setpoint");
	}
	public virtual void Main (){}
}
