/*
 * Defines an empty per-frame Update, so it adds no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class music_controller : MonoBehaviour
{
	
	public void Update()
	{
	
	}
	
}
