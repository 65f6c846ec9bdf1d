/*
 * Declares a component with no fields or behaviour.
 */
using UnityEngine;

[System.Serializable]
public class score_plate : UnityEngine.MonoBehaviour {
    public score_plate() {
    }
}
