/*
 * Start finds the dots and the spawner by name. Each frame then puts dot_1 at the band point, made
 * by doubling x and z of band.distance, and dot_2 at the spawner's x and z at the band's height.
 */
using UnityEngine;

[System.Serializable]
public class dots_control : MonoBehaviour
{
    public  GameObject dot_1;
    public  GameObject dot_2;
    public  GameObject dot_3;
    public  GameObject dot_4;
    public  GameObject dot_5;
    public  GameObject mover;
    public  float BandX;
    public  float BandY;
    public  float BandZ;
    public  float MoverX;
    public  float MoverY;
    public  float MoverZ;
    public  float InterpolatedZ;
    // Use this for initialization
    public dots_control ()
    {
    }

    public virtual void  Start ()
    {
        dot_1 = GameObject.Find ("dot_1");
        dot_2 = GameObject.Find ("dot_2");
        dot_3 = GameObject.Find ("dot_3");
        dot_4 = GameObject.Find ("dot_4");
        dot_5 = GameObject.Find ("dot_5");
        mover = GameObject.Find ("Band_10/Armature/Parent/mover/spawner");
    }

    // Update is called once per frame
    public virtual void Update ()
    {
        BandX = 2 * band.distance.x;
        BandZ = 2 * band.distance.z;
        BandY = band.distance.y;
        MoverX = mover.transform.position.x;
        MoverZ = mover.transform.position.z;
        MoverY = mover.transform.position.y;

        // InterpolatedZ is the z of the line through the spawner and band points, taken at x = 1.
        // For example, spawner (x 0, z 0) and band (x 2, z 4) give 0 + 4·1/2 = 2.
        InterpolatedZ = MoverZ + (BandZ - MoverZ) * (1 - MoverX) / (BandX - MoverX);
        dot_1.transform.position = new Vector3 (BandX, BandY, BandZ);
        dot_2.transform.position = new Vector3 (MoverX, BandY, MoverZ);
    }
}
