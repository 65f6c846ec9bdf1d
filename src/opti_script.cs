/*
 * Shrinks the opti panel at start. On each physics step it casts a ray from the last touch, and a
 * hit on "ok_info_opti" plays the camera's sound, shrinks the panel again, re-enables the "levels"
 * collider and resizes "mm".
 */
using UnityEngine;

[System.Serializable]
public class opti_script : MonoBehaviour
{
	public RaycastHit hit;
	public GameObject opti;
	public GameObject cam;
	public GameObject the_play_button;
	
	public void Start ()
	{
		
		opti.transform.localScale = new Vector3 (0.01f,0.01f,0.01f);
		the_play_button = GameObject.Find("levels");
		
	}
	
	public void FixedUpdate()
	{
		Ray ray1 = new Ray();
		
		// Each pass overwrites ray1, so only the last touch is tested; with no touches ray1 stays
		// a default Ray.
		for (int i=0;i<Input.touchCount; i++) 
		{
			Touch aTouch = Input.GetTouch(i);
			ray1 = Camera.main.ScreenPointToRay(aTouch.position);
		}
			
		if ( Physics.Raycast ( ray1 ,out hit , 800)) 
		{
			
			if(hit.transform.name =="ok_info_opti")
			{
				cam.audio.Play();
				opti.transform.localScale = new Vector3 (0.01f,0.01f,0.01f);
				
				the_play_button.collider.enabled = true;
				
				GameObject.Find("mm").transform.localScale = new Vector3 (5.4f,0.55f,8);
			}
			
		}
		
		
	}
	
}
