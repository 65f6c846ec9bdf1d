/*
 * Sets the disk count from two upgrade flags, spawns the disk stack under the main camera, and
 * each frame removes disk icons to match the count. Awake runs first and fills disks and the
 * Disk_1 to Disk_10 references that Update later destroys. When disks reaches zero, Update
 * destroys the pause object and this one.
 */
using UnityEngine;

[System.Serializable] public class GUI_disks : MonoBehaviour
{
	public int disks = 5;
	public  GameObject pause;
	public GameObject disk_stack;
	public GameObject empty_star;
	public GameObject disk1;
	public GameObject disk2;
	public GameObject disk3;
	public GameObject disk4;
	public GameObject disk5;
	public GameObject disk6;
	public GameObject disk7;
	public GameObject disk8;
	public GameObject disk9;
	public GameObject disk10;
	public int total_disks = 5;
		public GameObject go;
		public int got_disk1;
		public int got_disk2;
	
	/// <summary>
	/// Reads the two disk upgrades: each SendMessage is expected to write its flag to PlayerPrefs,
	/// and the temporary key is deleted right after reading.
	/// </summary>
	public void  Awake (){
			
			go = GameObject.Find("ppmanager") ;
		
			go.SendMessage("r_item_7") ;
			got_disk1 = PlayerPrefs.GetInt("tsell_7") ;
			PlayerPrefs.DeleteKey("tsell_7");
		
			go.SendMessage("r_item_8") ;
			got_disk2 = PlayerPrefs.GetInt("tsell_8") ;
			PlayerPrefs.DeleteKey("tsell_8") ;

			Debug.Log("got_disk1 :"+got_disk1) ;
			Debug.Log("got_disk2 :"+got_disk2) ;	
		
		// The prefab is loaded a second time only to copy its name, so the clone loses Unity's
		// "(Clone)" suffix and Prefs can find it as diskstack.
		disk_stack = (GameObject) Instantiate(Resources.Load("diskstack"));
		disk_stack.name = Resources.Load("diskstack").name ;
		disk_stack.transform.parent = GameObject.Find("Main Camera").transform ;
		disk_stack.transform.localPosition = new Vector3(1.67f , -2.7f,5) ;		
		var stack_rot = disk_stack.transform.localRotation;
		stack_rot.eulerAngles = new Vector3( 270,0,0);
		disk_stack.transform.localRotation = stack_rot;
		gameObject.transform.position = new Vector3(0.89f , 0.088f, 0 ) ;
		gameObject.transform.localScale = new Vector3(0.35f , 0.25f ,0.25f ) ;
		// Base of 5 plus one per flag equal to 1, so both flags give 7; flag values other than 0
		// or 1 fall through and keep 5.
		disks =  5 ;
		if(got_disk1 == 1 && got_disk2 == 0) disks = 6  ;
		if(got_disk1 == 0 && got_disk2 == 1) disks = 6  ;
		if(got_disk1 == 1 && got_disk2 == 1) disks = 7  ;
		
		  guiText.text = string.Empty;
		disk1 = GameObject.Find("Disk_1");
		disk2 = GameObject.Find("Disk_2");
		disk3 = GameObject.Find("Disk_3");
		disk4 = GameObject.Find("Disk_4");
		disk5 = GameObject.Find("Disk_5");
		disk6 = GameObject.Find("Disk_6");
		disk7 = GameObject.Find("Disk_7");
		disk8 = GameObject.Find("Disk_8");
		disk9 = GameObject.Find("Disk_9");
		disk10 = GameObject.Find("Disk_10");
	}
	public void  Update (){
		if(Input.GetKeyDown("d"))
			Debug.Log(disks);
		if(disks == 0) {
			Destroy(pause);
			Destroy(this.gameObject);
		}
		
		
		// Icons 9 and 10 go on the first frame. A destroyed icon stays gone, so stepping disks
		// down from 7 removes Disk_7 and Disk_8, then Disk_6 at 6, Disk_5 at 5, and so on.
		Destroy(disk10);
		Destroy(disk9);
		if(disks == 7){
			Destroy(disk7);
			Destroy(disk8);
		}
		if(disks == 6){
			Destroy(disk6);
			Destroy(disk7);
		}
		if(disks == 5){
			Destroy(disk5);
			Destroy(disk6);
			Destroy(disk7);
		}
		if(disks == 4){
			Destroy(disk4);
		}
		if(disks == 3){
			Destroy(disk3);
		}
		if(disks == 2){
			Destroy(disk2);
		}
		if(disks == 1){
			Destroy(disk1);
		}
	}
}
