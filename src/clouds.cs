/*
 * Tilts the object around its z axis each frame in step with the device's sideways acceleration,
 * at -15 degrees per unit scaled by factor.
 */
using UnityEngine;

[System.Serializable]
public class clouds : MonoBehaviour
{
    public  float factor;
    public  float force;
    public  bool simulateAccelerometer;
    public  float AccelerometerUpdateInterval;
    public  float LowPassKernelWidthInSeconds;
    private float LowPassFilterFactor;
    private float lowPassValuex;
    public  object filter;
    // Use this for initialization
    public clouds ()
    {
        factor = 1f;
        force = 1f;
        AccelerometerUpdateInterval = 1.0f / 60.0f;
        LowPassKernelWidthInSeconds = 1.0f;
        // With the defaults this is (1/60)/1, about 0.0167, the Lerp step that smooths
        // lowPassValuex.
        LowPassFilterFactor = AccelerometerUpdateInterval / LowPassKernelWidthInSeconds;
    }

    public virtual void  Update ()
    {
        Vector3 up = Vector3.zero;
        lowPassValuex = Mathf.Lerp (lowPassValuex, (-1 * Input.acceleration.x), LowPassFilterFactor);

        up.y = Input.acceleration.y;
        float val = -Input.acceleration.x;
        // Example: acceleration.x of 0.5 gives val -0.5 and a z angle of 7.5 with factor 1, while
        // the other two angles are multiplied by 0.
        transform.rotation = Quaternion.Euler (0 * up.y * lowPassValuex, 0 * val, -15 * val * factor);
    }
}
