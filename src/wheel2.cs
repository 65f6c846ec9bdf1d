/*
 * Rotates and slides this object from smoothed sideways tilt using the five newest accelerometer x
 * readings, without an added sine term. The z angle is +160 times the value, and the pose is
 * written only while the static rotation_off is 0.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class wheel2 : UnityEngine.MonoBehaviour {

	public UnityScript.Lang.Array mean_list = new UnityScript.Lang.Array ();
	public float mean_read_0;
	public float mean_read_1;
	public float mean_read_2;
	public float mean_read_3;
	public float mean_read_4;
	private float filtered = 0f;
	public int alpha = 60;
	[NonSerialized]
	public static int rotation_off = 0;
	public int rot_off_init = 0;

	public virtual void Start () {
		wheel2.rotation_off = rot_off_init;
	}

	public virtual void Update () {
		mean_list.Add (( UnityEngine.Input.acceleration.x ) );
		// Until a sixth reading arrives the read fields stay 0 and pull filtered toward 0.
		if ((mean_list.length > 5)) {
			mean_list.RemoveAt (0);
			mean_read_0 = ((float) mean_list[ 0 ]);
			mean_read_1 = ((float) mean_list[ 1 ]);
			mean_read_2 = ((float) mean_list[ 2 ]);
			mean_read_3 = ((float) mean_list[ 3 ]);
			mean_read_4 = ((float) mean_list[ 4 ]);
		}
		// Keeps alpha/(alpha+5) of the old value; with alpha 60 and readings steady at 0.3, each
		// frame closes one thirteenth of the gap to 0.3.
		filtered = (alpha * filtered + mean_read_0 + mean_read_1 + mean_read_2 + mean_read_3 + mean_read_4) / (5 + alpha);
		if(!(filtered <= 45))
			filtered = 45;
		if(!(filtered >= -45))
			filtered = -45;
		if (wheel2.rotation_off == 0) {
			UnityEngine.Quaternion rotation = this.transform.rotation;
			UnityEngine.Vector3 angles = rotation.eulerAngles;
			// For example, filtered 0.5 gives 80 degrees about z and x 0.7.
			angles.z = 160 * filtered;
			rotation.eulerAngles = angles;
			this.transform.rotation = rotation;
			UnityEngine.Vector3 position = this.transform.position;
			position.x = 1.4f * filtered;
			this.transform.position = position;
		}
		// Clamping to ±1 after the pose is written limits only the value carried into the next
		// frame.
		if(!(filtered <= 1))
			filtered = 1;
		if(!(filtered >= -1))
			filtered = -1;
	}

	public virtual void Main () {}
}
