/*
 * Swaps this renderer's material to moon outside the local hours 6 to 18; Hour is a whole number,
 * so 18:59 still counts as day and 19:00 does not.
 */
using UnityEngine;

[System.Serializable]
public class day_night : MonoBehaviour
{
    public  Material moon;
    public  Material night;
    public  GameObject sky;
    public  GameObject cloud1;
    public  GameObject cloud2;
    // Use this for initialization
    public day_night ()
    {
    }

    public virtual void  Start ()
    {
        if (System.DateTime.Now.Hour >= 6)
            if (System.DateTime.Now.Hour <= 18) {
                return;
            }
        renderer.material = moon;
    }
}
