/*
 * Spawns moving physics copies of the note prefab on a two-second cycle, with the schedule chosen
 * in Awake from this GameObject's name. "tabla_add" alternates notes pushed along world +x and -x,
 * half a second apart. "saxadd" and "violin_add" push along the note's own up axis, and violin
 * notes are named "goal" instead of "paint_collider". Each copy is destroyed three seconds after
 * spawning.
 */
using UnityEngine;

[System.Serializable]
public class music_drum_instantiate : MonoBehaviour
{
	public GameObject note;
	
	public Vector3 ori =new Vector3(1,0,0);
	
	public void Awake()
	{
		// Names are compared exactly; a name that matches none of the three schedules nothing.
		if(this.name == "tabla_add")
		{	
			// First calls come at 1 s and 1.5 s and each repeats every 2 s, so the two directions
			// alternate 0.5 s apart.
			InvokeRepeating("addnote1",1f,2f);
			InvokeRepeating("addnote2",1.5f,2f);
		}
		if(this.name == "saxadd")
		{
			InvokeRepeating("addone",1f,2f);
		}
		if(this.name == "violin_add")
		{
			InvokeRepeating("addblack",1f,2f);
		}
	}
	
	public void addnote1()
	{
		GameObject newnote;
		// Spawns 0.5 along world z from this object with the prefab's rotation; the prefab needs a
		// Rigidbody, or the AddForce line throws.
		newnote =Instantiate(note,new Vector3 (this.gameObject.transform.position.x,this.gameObject.transform.position.y,this.gameObject.transform.position.z+0.5f),note.transform.rotation) as GameObject;
		newnote.name = "paint_collider";
		newnote.rigidbody.AddForce(50,0,0);
		// The 3 s lifetime is longer than the 2 s repeat, so two notes from one schedule can
		// overlap: a note spawned at 1 s lives until 4 s, and the next one appears at 3 s.
		Destroy (newnote,3);
	}
	
	public void addnote2()
	{
		GameObject newnote;
		newnote =Instantiate(note,new Vector3 (this.gameObject.transform.position.x,this.gameObject.transform.position.y,this.gameObject.transform.position.z+0.5f),note.transform.rotation) as GameObject;
		newnote.name = "paint_collider";
		newnote.rigidbody.AddForce(-50,0,0);
		Destroy (newnote,3);
	}
	
	public void addone()
	{
		GameObject newnote;
		newnote =Instantiate(note,new Vector3 (this.gameObject.transform.position.x,this.gameObject.transform.position.y,this.gameObject.transform.position.z+0.5f),note.transform.rotation) as GameObject;
		newnote.name = "paint_collider";
		// A relative force follows the note's own axes, so its direction depends on the prefab
		// rotation.
		newnote.rigidbody.AddRelativeForce(0,50,0);
		Destroy (newnote,3);
	}
	public void addblack()
	{
		GameObject newnote;
		newnote =Instantiate(note,new Vector3 (this.gameObject.transform.position.x,this.gameObject.transform.position.y,this.gameObject.transform.position.z+0.5f),note.transform.rotation) as GameObject;
		newnote.name = "goal";
		newnote.rigidbody.AddRelativeForce(0,50,0);
		Destroy (newnote,3);
	}
}
