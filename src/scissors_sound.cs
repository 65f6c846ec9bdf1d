/*
 * Mutes this object's audio at start when the shared music volume is 0.
 */
using UnityEngine;

[System.Serializable]
public class scissors_sound : UnityEngine.MonoBehaviour {
    public scissors_sound() {
    }
    public virtual void Start() {
        if (music.vol == 0) audio.volume = 0;
    }
}
