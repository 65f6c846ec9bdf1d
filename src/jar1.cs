using UnityEngine;

/// <summary>
/// Attached behaviour that does nothing: Start and Update are empty.
/// </summary>
public class jar1 : MonoBehaviour {
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {

		}

}
