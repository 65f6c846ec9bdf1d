/*
 * Swings the object along world x between -1 and 1 with the sine of game time, keeping y and z.
 */
using UnityEngine;

[System.Serializable]
public class scissors : UnityEngine.MonoBehaviour {
    public scissors() {
    }
    public virtual void Update() {
        float offset = Mathf.Sin(Time.time);
        Vector3 position = transform.position;
        position.x = offset;
        transform.position = position;
    }
}
