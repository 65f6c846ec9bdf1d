/*
 * When the static shown flag is 1 and this instance's act is 1, flashes the object at scale 0.1
 * for half a second, then shrinks it to zero and clears the flag.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class fault_script : MonoBehaviour
{
    [System.NonSerialized]
    public static int shown;
    public  int act;

    public fault_script ()
    {
    }

    public virtual void  Update ()
    {
        if (shown == 1 && act == 1) {
            StartCoroutine ("showhide");
        }
    }

    public virtual IEnumerator  showhide ()
    {
        transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
        yield return new WaitForSeconds (0.5f);
        transform.localScale = new Vector3 (0, 0, 0);
        shown = 0;
    }
}
