/*
 * Moves the object along x as a cosine wave on each physics step. Phase grows by inc and x becomes
 * dir times (BaseX + Amplitude·cos(Phase/10)), so with inc 1 one cycle takes about 63 steps.
 */
using UnityEngine;

[System.Serializable]
public class dash_oscillation : MonoBehaviour
{
    public  float Phase;
    public  int dir;
    public  float Amplitude;
    public  float BaseX;
    public  float inc;
    // Use this for initialization
    public dash_oscillation ()
    {
        dir = 1;
        Amplitude = 1.0f;
        inc = 1f;
    }

    public virtual void  FixedUpdate ()
    {
        Phase += inc;
        float x1 = BaseX + Amplitude * Mathf.Cos (Phase / 10);
        float z = dir * x1;
        Vector3 position = transform.position;
        position.x = z;
        transform.position = position;
    }
}
