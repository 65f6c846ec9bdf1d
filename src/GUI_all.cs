/*
 * Shows a countdown label in the top-left corner, lowering seconds by one each second after a
 * one-second delay, and shrinks and repositions the scene's "loading" text mesh at start.
 */
using UnityEngine;

[System.Serializable] public class GUI_all : MonoBehaviour
{
	public GUIStyle guistyle ;
	public int seconds = 60;
	public void  OnGUI (){
		GUI.Label( new Rect(15, 15, 200, 200), "Time : "+(seconds), guistyle);
	}
	public void  Start (){
		InvokeRepeating("decrement" , 1, 1);
		var loading = GameObject.Find("loading");
		var text_d = (TextMesh) loading.GetComponent(typeof(TextMesh)) ;
		text_d.fontSize = 12;
		loading.transform.position = new Vector3(-0.18f, 0.52f, 1.2f );
		loading.transform.localScale = new Vector3(0.025f, 0.025f ,0.025f );
	}
	public virtual void  decrement (){
		seconds -= 1;
	}
}
