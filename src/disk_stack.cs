/*
 * At scene start, picks one material from the loaded scene index and puts it on the seven objects
 * named Disk_1 to Disk_7, in bands of ten scenes starting at scene 5.
 */
using UnityEngine;

[System.Serializable]
public class disk_stack : MonoBehaviour
{
    public  Material stack_cloth;
    public  Material stack_wood;
    public  Material stack_candy;
    public  Material stack_garage;
    public  Material stack_music;
    public  Material stack_beach;
    public  int level;
    // Use this for initialization
    public disk_stack ()
    {
    }

    public virtual void  Start ()
    {
        // Scenes below 5 or above 54 match no band, so the disks keep their own materials.
        level = Application.loadedLevel;
        // Each band is tested on its own, but the bands don't overlap, so at most one assignment
        // runs; scene 20, for example, fails this test, passes the next one and gets stack_wood.
        if (level >= 5 && level <= 14) {
            // Each object is looked up by its exact name and its renderer is read straight from
            // the result, so every Disk_n must exist in the scene for any themed level.
            GameObject.Find ("Disk_1").renderer.material = stack_cloth;
            GameObject.Find ("Disk_2").renderer.material = stack_cloth;
            GameObject.Find ("Disk_3").renderer.material = stack_cloth;
            GameObject.Find ("Disk_4").renderer.material = stack_cloth;
            GameObject.Find ("Disk_5").renderer.material = stack_cloth;
            GameObject.Find ("Disk_6").renderer.material = stack_cloth;
            GameObject.Find ("Disk_7").renderer.material = stack_cloth;
        }
        // Scenes 15 to 24. Both ends of each band are inclusive, so scene 24 gets wood and scene
        // 25 gets candy.
        if (level >= 15 && level <= 24) {
            GameObject.Find ("Disk_1").renderer.material = stack_wood;
            GameObject.Find ("Disk_2").renderer.material = stack_wood;
            GameObject.Find ("Disk_3").renderer.material = stack_wood;
            GameObject.Find ("Disk_4").renderer.material = stack_wood;
            GameObject.Find ("Disk_5").renderer.material = stack_wood;
            GameObject.Find ("Disk_6").renderer.material = stack_wood;
            GameObject.Find ("Disk_7").renderer.material = stack_wood;
        }
        // Scenes 25 to 34; scene 30, for example, gets stack_candy.
        if (level >= 25 && level <= 34) {
            GameObject.Find ("Disk_1").renderer.material = stack_candy;
            GameObject.Find ("Disk_2").renderer.material = stack_candy;
            GameObject.Find ("Disk_3").renderer.material = stack_candy;
            GameObject.Find ("Disk_4").renderer.material = stack_candy;
            GameObject.Find ("Disk_5").renderer.material = stack_candy;
            GameObject.Find ("Disk_6").renderer.material = stack_candy;
            GameObject.Find ("Disk_7").renderer.material = stack_candy;
        }
        // Scenes 35 to 44 get stack_garage.
        if (level >= 35 && level <= 44) {
            GameObject.Find ("Disk_1").renderer.material = stack_garage;
            GameObject.Find ("Disk_2").renderer.material = stack_garage;
            GameObject.Find ("Disk_3").renderer.material = stack_garage;
            GameObject.Find ("Disk_4").renderer.material = stack_garage;
            GameObject.Find ("Disk_5").renderer.material = stack_garage;
            GameObject.Find ("Disk_6").renderer.material = stack_garage;
            GameObject.Find ("Disk_7").renderer.material = stack_garage;
        }
        // Scenes 45 to 54, the last band; scene 55 and above fail every test.
        if (level >= 45 && level <= 54) {
            GameObject.Find ("Disk_1").renderer.material = stack_music;
            GameObject.Find ("Disk_2").renderer.material = stack_music;
            GameObject.Find ("Disk_3").renderer.material = stack_music;
            GameObject.Find ("Disk_4").renderer.material = stack_music;
            GameObject.Find ("Disk_5").renderer.material = stack_music;
            GameObject.Find ("Disk_6").renderer.material = stack_music;
            GameObject.Find ("Disk_7").renderer.material = stack_music;
        }
    }
}
