/*
 * Gives this renderer materials[1] at start and rescales the object named mover.
 */
using UnityEngine;

[System.Serializable]
public class band_mat : MonoBehaviour 
{
	public Material[] materials;

	void Start () 
	{
		renderer.material = materials[1];
		GameObject.Find("mover").transform.localScale=new Vector3(-0.047f, 0.95f, 1);
	}

}
