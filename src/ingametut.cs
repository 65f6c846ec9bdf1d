/*
 * Pauses the game until the player lifts a finger from the object named ingametutok. It then
 * resumes time, hides this panel by scaling it to zero and plays the scissors_reference sound if
 * that object exists.
 */
using UnityEngine;

[System.Serializable]
public class ingametut : MonoBehaviour
{
    public  RaycastHit hit;
    public  int timescale;
    public ingametut ()
    {
    }

    public virtual void  Awake ()
    {
        Time.timeScale = 0;
    }

    // Update is called once per frame
    public virtual void  Update ()
    {
        // Sets the pause again once, on the first frame, because any Start that sets
        // Time.timeScale to 1, such as cylinder_control's, runs after every Awake.
        if (timescale == 0) {
            Time.timeScale = 0;
            timescale = 1;
        }
        int i = 0;
        Touch touch = default(Touch);
        Ray touch_ray = default(Ray);
        for (i = 0; i < Input.touchCount; i++) {
            touch = Input.GetTouch (i);
            touch_ray = Camera.main.ScreenPointToRay (touch.position);
        }
        if (Physics.Raycast (touch_ray, out hit, 30) && hit.transform.name == "ingametutok") {
            wheel.rotation_off = 0;
            if (touch.phase == TouchPhase.Ended) {
                Time.timeScale = 1;
                transform.localScale = Vector3.zero;
                if (GameObject.Find ("scissors_reference"))
                    GameObject.Find ("scissors_reference").audio.Play ();
            }
        }
    }
}
