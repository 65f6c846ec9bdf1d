/*
 * Sets the TextMesh font size to 12 and fixes its world position.
 */
using UnityEngine;

public class loadingword : MonoBehaviour {


	public void Start () {
		((TextMesh)GetComponent(typeof(TextMesh))).fontSize = 12;
		this.transform.position = new Vector3(-0.18f,0.52f,1.2f);
	}
	
	
}
