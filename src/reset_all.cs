/*
 * Deletes every PlayerPrefs key whenever K is pressed, logging it.
 */
using UnityEngine;

[System.Serializable]
public class reset_all : MonoBehaviour
{
	public void Update()
	{
		if(Input.GetKeyDown("k"))
		{
				PlayerPrefs.DeleteAll();
				Debug.Log ("reset!!");
		}
	}
}
