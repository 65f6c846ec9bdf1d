/*
 * Plays dryer_clip and the default animation every 6 seconds, starting at once. Each frame it
 * copies the static AudioVolume, which all instances share, into this object's AudioSource.
 */
using UnityEngine;

[System.Serializable]
public class DryerSound : MonoBehaviour
{
    public  AudioClip dryer_clip;
    [System.NonSerialized]
    public static float AudioVolume;
    // Use this for initialization
    public DryerSound ()
    {
    }

    public virtual void  Start ()
    {
        AudioVolume = 1;
        InvokeRepeating ("dryer", 0, 6);
    }

    public virtual void  dryer ()
    {
        audio.PlayOneShot (dryer_clip);
        animation.Play ();
    }

    // Update is called once per frame
    public virtual void  Update ()
    {
        audio.volume = AudioVolume;
    }
}
