/*
 * Drives the end-of-round results: it reads two flags that set the XP rate and gold bonus, counts
 * the shown cash toward the saved total each frame, and starts report once when the disks run out
 * or the shared timer reads zero. report shrinks the play objects to zero, adds the round's gold
 * to cash, and then adds XP, sending upXP to ppmanager, which passes values back through temporary
 * PlayerPrefs keys.
 */
using UnityEngine;
using System.Collections;

[System.Serializable] public class Prefs : MonoBehaviour
{
	public int c_done = 1 ;
	public GUI_score S_score ;
	public GUI_disks S_disks ;
	public int gold ;
	
	public GameObject score_obj;
	public GameObject got_golden ;
	public GameObject gold_tot ;
	public GameObject indicator;
	public GameObject xp_bg ;
	public int inctot ;
	public int finaltot ;
	public GameObject go ;
	public float xpfactor ;
	public object got_dsilver ;
		public int got_dgold ;
	
	
	public void  Awake (){
		finaltot = PlayerPrefs.GetInt("cash") ;
		
		go = GameObject.Find("ppmanager");
		
		go.SendMessage("r_item_5") ;
		 got_dsilver = PlayerPrefs.GetInt("tsell_5") ;	
		PlayerPrefs.DeleteKey("tsell_5");	 
		// With the flag at 1, each point of score is worth 0.1 XP; at 0 it is worth 0.03. A flag
		// that is neither leaves xpfactor at 0.
		if(object.Equals(got_dsilver, 1)) xpfactor = 0.1f  ;
		if(object.Equals(got_dsilver, 0)) xpfactor = 0.03f ;
	
	
	}
	public void  Start (){
			go = GameObject.Find("ppmanager");
			go.SendMessage("r_item_6") ;
		 got_dgold = PlayerPrefs.GetInt("tsell_6") ;
		PlayerPrefs.DeleteKey("tsell_6");
		
		Destroy(GameObject.Find("/Main Camera/result/xp_bg"));
		Destroy(GameObject.Find("/Main Camera/result/indicator_handle")) ;
		GameObject.Find("/Main Camera/result/total_gold").transform.localPosition = new Vector3(-0.074f , 8f  , 1.96f);
		GameObject.Find("/Main Camera/result/total_gold").transform.localScale = new Vector3(0.048f , 0.048f ,0.048f);
		transform.localPosition = new Vector3(0.06f , 0.98f , 0  );
		transform.localScale = new Vector3(0.111f ,0.087f ,0.067f );
	}


	public void  Update (){
		// inctot steps one per frame toward finaltot, so raising finaltot by the round's gold
		// makes the shown cash count up.
		if(inctot < finaltot) inctot+=1 ;
		if(inctot > finaltot) inctot-=1;
		((TextMesh) gold_tot.GetComponent(typeof(TextMesh))).text = ""+(inctot) ;

			if(S_disks && c_done == 1 )
			if(S_disks.disks == 0 || object.Equals(GUI_timer.static_time, 0f)){
			 	StartCoroutine( "report" ) ;
			}
		
	}
		public virtual IEnumerator  report (){
		// Cleared first so that Update does not start report again on later frames.
		c_done = 0 ;
		
		GameObject.Find("trophy").transform.localScale = Vector3.zero ;
		GameObject.Find("diskstack").transform.localScale = Vector3.zero ;
		GameObject.Find("pause").transform.localScale = Vector3.zero ;
		GameObject.Find("spawner").transform.localScale = Vector3.zero ;
		
		
		yield return new WaitForSeconds( 0.7f ) ;
		
		inctot = PlayerPrefs.GetInt("cash") ;
		
		yield return new WaitForSeconds( 0.7f ) ;
			if(got_dgold == 0 ) gold = S_score.score ;
			// Example: a score of 100 earns 130 gold with the flag, with the int cast truncating
			// any fraction.
			if(got_dgold == 1 ) gold =  (int)(S_score.score * 1.3f)  ;
		
		
		PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")+gold);
		finaltot = PlayerPrefs.GetInt("cash") ;
		
		yield return new WaitForSeconds( 1.05f ) ;
		var exp  = PlayerPrefs.GetInt("money") + S_score.score * xpfactor ;
		
		// Example: stored 90 plus a score of 200 at 0.1 gives 110, which resets the stored value
		// to 0 and sends upXP; at 0.03 it gives 96, which is stored as is.
		if(exp>=100){
			exp = 0 ;
			GameObject.Find("ppmanager").SendMessage("upXP") ;
			go.SendMessage("GetSecureXP") ;
			var new_xp_level = PlayerPrefs.GetInt("tempXP") ;
			GameObject.Find("music_player").SendMessage("ReportLocalUserRank" , new_xp_level) ;	
			PlayerPrefs.DeleteKey("tempXP");
		}
	
		PlayerPrefs.SetInt("money",(int)exp);
		go.SendMessage("GetSecureXP") ;
		var xp_level = PlayerPrefs.GetInt("tempXP") ;
		
		Debug.Log("___XP Level___ "+xp_level) ;	
		
		if(xp_level>100){
			xp_level = 100 ;
			exp=0 ;
		}
		
		GameObject.Find("i_rank").renderer.enabled = true ;
		GameObject.Find("i_xp").renderer.enabled = true ;

		guiText.text =("       "+PlayerPrefs.GetInt("money")+"%                                     "+xp_level)+"" ;	
		PlayerPrefs.DeleteKey("tempXP");
		
	}
}
