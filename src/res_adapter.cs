/*
 * Forces this camera's aspect ratio to 0.666 once at start.
 */
using UnityEngine;

[System.Serializable]
public class res_adapter : MonoBehaviour
{
	
	public void Start ()
	{
		camera.aspect = 0.666f;
	}
}
