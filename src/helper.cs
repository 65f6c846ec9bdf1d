/*
 * Draws a two-point line from this object to the band point, which is the doubled x and z of
 * band.distance at the mover's height. The line shows only while band.screentouched is 1, and its
 * texture tiles by the flat mover-to-band distance and scrolls over time.
 */
using UnityEngine;

[System.Serializable]
public class helper : MonoBehaviour
{
    public  LineRenderer line;
    [System.NonSerialized]
    public static int LineHidden;
    public  Vector3 target_pos;
    public  GameObject mover;
    public  float BandX;
    public  float BandY;
    public  float BandZ;
    public  float MoverX;
    public  float MoverY;
    public  float MoverZ;
    public  Color c1;
    public  Color c2;
    public  float mover_dist;
    [System.NonSerialized]
    public static int disabled;
    [System.NonSerialized]
    public static int f;
    // Use this for initialization
    public helper ()
    {
        c1 = Color.white;
        // The line fades from opaque white at this object to fully transparent white at the band
        // point.
        c2 = new Color (1, 1, 1, 0);
    }

    public virtual void  Start ()
    {
        // These starting values are overwritten on the first Update.
        BandX = transform.position.x;
        BandZ = transform.position.z;
        mover = GameObject.Find ("Band_10/Armature/Parent/mover");
        LineHidden = 0;
        if (!GetComponent ("LineRenderer"))
            gameObject.AddComponent ("LineRenderer");
        line = (LineRenderer)GetComponent ("LineRenderer");
        line.SetColors (c1, c2);
        line.SetWidth (0.1f, 0.1f);
    }

    public virtual void  Update ()
    {
        // LineHidden is 1 before 0.1 s and 0 after 0.15 s; between the two it keeps the value from
        // the previous frame.
        if (!(Time.timeSinceLevelLoad >= 0.1f))
            LineHidden = 1;
        if (!(Time.timeSinceLevelLoad <= 0.1f) && !(Time.timeSinceLevelLoad <= 0.15f))
            LineHidden = 0;
        BandX = 2 * band.distance.x;
        BandZ = 2 * band.distance.z;
        MoverX = mover.transform.position.x;
        MoverZ = mover.transform.position.z;
        MoverY = mover.transform.position.y;
        mover_dist = Mathf.Sqrt ((BandX - MoverX) * (BandX - MoverX) + (BandZ - MoverZ) * (BandZ - MoverZ));
        if (line) {
            // Example: a distance of 0.5 gives floor(6) = 6 repeats. The offset steps by -0.0166
            // every hundredth of a second, reaching -1.66 after one second.
            line.material.mainTextureScale = new Vector2 (Mathf.FloorToInt (12 * mover_dist), 1);
            line.material.mainTextureOffset = new Vector2 (-0.0166f * Mathf.FloorToInt (100 * Time.timeSinceLevelLoad), 0);
            line.SetPosition (0, transform.position);
            line.SetPosition (1, new Vector3 (BandX, MoverY, BandZ));
            if (LineHidden == 0) {
                if (band.screentouched == 1)
                    line.enabled = true;
                if (band.screentouched == 0)
                    line.enabled = false;
            }
            if (LineHidden == 1)
                line.enabled = false;
        }
    }
}
