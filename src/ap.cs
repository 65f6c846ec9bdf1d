/*
 * Holds one static float, amp, shared through the class itself.
 */
using UnityEngine;

[System.Serializable]
public class ap : MonoBehaviour
{
	[System.NonSerialized]
	public static float amp;
}
