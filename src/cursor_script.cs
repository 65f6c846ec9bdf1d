/*
 * Shows a flick hint that removes itself after 8 seconds or on the first touch, adding one to the
 * "flick_info" preference each time. Once that count passes 3, Start removes info_box and the
 * cursor removes itself on its first frame.
 */
using UnityEngine;

[System.Serializable]
public class cursor_script : MonoBehaviour
{
    public  button_play ok;
    public  GameObject info_box;
    // Use this for initialization
    public cursor_script ()
    {
    }

    public virtual void  Start ()
    {
        if (PlayerPrefs.GetInt ("flick_info") > 3)
            Destroy (info_box);
    }

    // Update is called once per frame
    public virtual void  Update ()
    {

        float timer = Time.timeSinceLevelLoad;
        if (timer > 8 || Input.touchCount > 0 || PlayerPrefs.GetInt ("flick_info") > 3) {
            PlayerPrefs.SetInt ("flick_info", PlayerPrefs.GetInt ("flick_info") + 1);
            print ("flick" + PlayerPrefs.GetInt ("flick_info"));
            Destroy (gameObject);
        }
    }
}
