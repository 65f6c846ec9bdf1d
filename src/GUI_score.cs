/*
 * Keeps a displayed score that counts one step per frame toward the real score, after switching
 * the score, total gold and golden texts to the shared fonts.
 */
using UnityEngine;

[System.Serializable] public class GUI_score : MonoBehaviour
{
	public int score = 0;
	public int dscore = 0;
	public void  Awake (){
		  ((TextMesh) GameObject.Find("GUI_score").GetComponent(typeof(TextMesh))).font = music.Font1   ;
		    ((TextMesh) GameObject.Find("GUI_score").GetComponent(typeof(TextMesh))).renderer.material = music.Font1_m ;
		var score_rot = GameObject.Find("GUI_score").transform.localRotation;
		score_rot.eulerAngles = new Vector3(90 , 0 ,0 ) ;
		GameObject.Find("GUI_score").transform.localRotation = score_rot;
		
		  ((TextMesh) GameObject.Find("total_gold").GetComponent(typeof(TextMesh))).font = music.Font1   ;
		     ((TextMesh) GameObject.Find("total_gold").GetComponent(typeof(TextMesh))).renderer.material = music.Font1_m ;

		GameObject.Find("GUI_golden").guiText.font = music.Font1 ;
		 GameObject.Find("GUI_golden").guiText.material = music.Font1_m ;
		
		gameObject.transform.localPosition = new Vector3(-0.2f , 0.04f ,0.04f )   ;
		gameObject.transform.localScale = new Vector3(0.01f , 0.01f ,0.01f )   ;
	}
	
	public void  Update (){
		if(score<0 ) score = 0 ;
		// score is floored at 0 first, and dscore then moves by one per frame, so a jump from 0 to
		// 50 takes 50 frames to show.
		if(dscore<score) dscore+=1 ;
		if(dscore>score) dscore-=1 ;
		  // The text is set only when a TextMesh is attached.
		  if(GetComponent(typeof(TextMesh))) ((TextMesh) GetComponent(typeof(TextMesh))).text = " " +(dscore) ;
	}
}
