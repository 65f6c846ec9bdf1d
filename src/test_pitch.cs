/*
 * Smooths the device's vertical tilt each frame: the five newest accelerometer y readings are
 * copied into public fields and blended into a running average.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class test_pitch : UnityEngine.MonoBehaviour {

	public UnityScript.Lang.Array mean_list = new UnityScript.Lang.Array ();
	public float mean_read_0;
	public float mean_read_1;
	public float mean_read_2;
	public float mean_read_3;
	public float mean_read_4;
	private float mean_avg = 0f;
	public int mavg_factor = 20;

	public virtual void Update () {
		mean_list.Add (( UnityEngine.Input.acceleration.y ));
		// The list is trimmed back to five readings here, so for the first five frames the read
		// fields stay 0 and pull the average toward 0.
		if ((mean_list.length > 5)) {
			mean_list.RemoveAt (0);
			mean_read_0 = ((float) mean_list[ 0 ]);
			mean_read_1 = ((float) mean_list[ 1 ]);
			mean_read_2 = ((float) mean_list[ 2 ]);
			mean_read_3 = ((float) mean_list[ 3 ]);
			mean_read_4 = ((float) mean_list[ 4 ]);
		}
		// The old average counts mavg_factor times against the five readings; with 20 and all
		// readings 0.5, each frame closes one fifth of the gap to 0.5.
		mean_avg = (mavg_factor * mean_avg + mean_read_0 + mean_read_1 + mean_read_2 + mean_read_3 + mean_read_4) / (5 + mavg_factor);
	}

	public virtual void Main () {}
}
