/*
 * Defines an empty Update, so attaching it has no effect.
 */
using UnityEngine;

[System.Serializable]
public class reset_stats : MonoBehaviour
{
	public void Update()
	{
		
	}
}
