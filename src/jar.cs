/*
 * Keeps two found objects placed beside this one. Start looks up three objects by name, and each
 * frame Update sets jcr 0.4 to the right and jcl 0.4 to the left, both 0.24 lower and 0.12 further
 * along z.
 */
using UnityEngine;

public class jar : MonoBehaviour {
	// Use this for initialization

	public GameObject jcr;
	public GameObject jcl;
	public GameObject jcb;

	public void Start () {
		// These lookups replace any values set in the inspector, and a name that isn't found gives
		// null, which Update then dereferences.
		jcr = GameObject.Find ("jccr");
		jcl = GameObject.Find ("jccl");
		jcb = GameObject.Find ("jccb");
	}
	
	// Update is called once per frame
	public void Update () {

		Vector3 jcrPos = jcr.transform.position;
		jcrPos.x = transform.position.x + 0.4f;
		jcr.transform.position = jcrPos;
		jcrPos = jcr.transform.position;
		jcrPos.y = transform.position.y - 0.24f;
		jcr.transform.position = jcrPos;
		jcrPos = jcr.transform.position;
		jcrPos.z = transform.position.z + 0.12f;
		jcr.transform.position = jcrPos;

		Vector3 jclPos = jcl.transform.position;
		jclPos.x = transform.position.x - 0.4f;
		jcl.transform.position = jclPos;
		jclPos = jcl.transform.position;
		jclPos.y = transform.position.y - 0.24f;
		jcl.transform.position = jclPos;
		jclPos = jcl.transform.position;
		jclPos.z = transform.position.z + 0.12f;
		jcl.transform.position = jclPos;
	}
}
