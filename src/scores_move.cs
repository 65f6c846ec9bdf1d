/*
 * Moves the object up its local y by speed every physics step, a drift that does not depend on
 * frame rate.
 */
using UnityEngine;

[System.Serializable]
public class scores_move : UnityEngine.MonoBehaviour {
    public float speed;
    public scores_move() {
    }
    public virtual void FixedUpdate() {
        float newY = transform.localPosition.y + speed;
        Vector3 position = transform.localPosition;
        position.y = newY;
        transform.localPosition = position;
    }
}
