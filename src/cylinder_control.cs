/*
 * Keeps the object's z rotation across sessions. Start restores it from the "ori" preference,
 * which reads 0 if it was never saved, and the angle is then saved every second from the first
 * second on.
 */
using UnityEngine;

[System.Serializable]
public class cylinder_control : MonoBehaviour
{
    public  button_play S_message;
    public  GameObject targetItem;
    public  Camera GUICamera;
    public  GameObject ambient;
    public  float rotationRate;
    private object wasRotating;
    private Vector2 scrollPosition;
    private float scrollVelocity;
    private float timeTouchPhaseEnded;
    private float inertiaDuration;
    private float itemInertiaDuration;
    private float itemTimeTouchPhaseEnded;
    private float rotateVelocityX;
    private float rotateVelocityY;
    public  RaycastHit hit;
    // Use this for initialization
    public cylinder_control ()
    {
        rotationRate = 0.03f;
        scrollPosition = Vector2.zero;
        inertiaDuration = 0.5f;
        itemInertiaDuration = 1f;
    }

    public virtual void  Start ()
    {
        float f = PlayerPrefs.GetFloat ("ori");
        Vector3 angles = transform.eulerAngles;
        angles.z = f;
        transform.eulerAngles = angles;

        // Start also sets the global time scale back to 1, which undoes any pause made in an
        // earlier Awake.
        Time.timeScale = 1;
        // The method is invoked by name, so renaming vector stops the saving.
        InvokeRepeating ("vector", 1f, 1f);
    }

    public virtual void  vector ()
    {
        PlayerPrefs.SetFloat ("ori", transform.eulerAngles.z);
    }
}
