using UnityEngine;
/// <summary>
/// Empty placeholder with no behaviour.
/// </summary>
[System.Serializable]
public class NewBehaviourScript1 : MonoBehaviour {
	
	// Use this for initialization
	public void  Start (){
	
	}
	
	// Update is called once per frame
	public void  Update (){
	
	}
}
