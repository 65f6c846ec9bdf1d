using UnityEngine;

[System.Serializable]
public class buying : MonoBehaviour {
public int gcoin;
public GameObject go;
public GameObject dummy1;
public GameObject dummy2;
[System.NonSerialized]
static public System.Int32 static_gcoins;
[System.NonSerialized]
static public System.Int32 inctot;
	// Use this for initialization
	public virtual void Start () {
		dummy1 = GameObject.Find("dummy1");
		dummy2 = GameObject.Find("dummy2");
		go = GameObject.Find("ppmanager");
		// PlayerPrefs.GetInt returns 0 when "cash" was never saved, so a first run starts with an
		// empty balance.
		static_gcoins = PlayerPrefs.GetInt("cash");
		// Start the displayed count at the saved balance so it does not count up from zero on
		// load.
		inctot = static_gcoins;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		inctot = static_gcoins;
		// Destroying the object makes the bonus one-shot, because a destroyed GameObject then
		// tests false and later frames skip this check.
		if(dummy1) if(dummy1.transform.localPosition.z > 0) {
			static_gcoins += 20000;
			Destroy(dummy1);
		}
		if(dummy2) if(dummy2.transform.localPosition.z > 0) {
			static_gcoins += 50000;
			Destroy(dummy2);
		}
		// With a 20000 bonus this frame, the text shows the old balance plus 500 here, and on the
		// next frame it matches the new balance, because Update first resets inctot every frame.
		if(inctot < static_gcoins) inctot += 500;
		if(inctot > static_gcoins) inctot -= 500;
		GetComponent<TextMesh>().text = "" + (inctot);
	}
	public virtual void Main (){}
}
