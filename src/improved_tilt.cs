/*
 * Holds settings for a tilt reading. The constructor sets sensitivity to 180, mean_list to an
 * empty array and mavg_factor to 20, and Start does nothing, so this class changes none of them at
 * runtime.
 */
using UnityEngine;

[System.Serializable]
public class improved_tilt : MonoBehaviour
{
    public  string mode;
    public  int offset;
    private int sensitivity;
    public  UnityScript.Lang.Array mean_list;
    public  float mean_read_0;
    public  float mean_read_1;
    public  float mean_read_2;
    public  float mean_read_3;
    public  float mean_read_4;
    private float mean_avg;
    private float mean_avg2;
    public  int mavg_factor;
    // Use this for initialization
    public improved_tilt ()
    {
        sensitivity = 180;
        mean_list = new UnityScript.Lang.Array ();
        mavg_factor = 20;
    }

    public virtual void  Start ()
    {
    }
}
