/*
 * Draws a beam from the sender in one of six axis directions and changes score and light by how
 * far the beam reaches. Awake turns the direction string into ori, Start adds the LineRenderer,
 * and Update casts along ori each frame, draws to the hit or 100 units, and compares the distance
 * with ON.
 */
using UnityEngine;


public class laser : MonoBehaviour
{
	public float startWidth = 0.02f;
	public float endWidth = 0.02f;
	public Material aMaterial;
	public GameObject sender;
	public string lasertype = "red";

	Vector3 forward = new Vector3 (0, 0, 1);
	Vector3 right = new Vector3 (1, 0, 0);
	Vector3 up = new Vector3 (0, 1, 0);

	public Vector3 ori = new Vector3 (0, 0, 0);
	
	public string direction = "left";

	private LineRenderer line;
	private Vector3 point02 = new Vector3 (1, 0, 0);


	public GameObject LLL;

	public GUI_score obj_Score;
	public GameObject score_;
	/// <summary>
	/// A hit nearer than this many units counts as the beam being blocked.
	/// </summary>
	public float ON=3.6f;

	public void Awake ()
	{
		// A string that matches none of the six leaves ori as it was.
		if (direction == "left")
			ori = -right;
		if (direction == "right")
			ori = right;
		if (direction == "forward")
			ori = forward;
		if (direction == "back")
			ori = -forward;
		if (direction == "up")
			ori = up;
		if (direction == "down")
			ori = -up;
	}

	public void Start ()
	{	

		line = (LineRenderer)gameObject.AddComponent (typeof(LineRenderer));

		line.SetWidth (startWidth, endWidth);

		line.material = aMaterial;

		line.renderer.enabled = true;



	}
	
	
	public void Update ()
	{
		Vector3 pos01 = sender.transform.position;
		
		
		RaycastHit hit = new RaycastHit ();
		
		Vector3 point = pos01 + ori * 100;
		
		float dist = 100;
		
		// Casts up to 100 units. On a miss, the beam runs its full 100 units and counts as clear.
		if (Physics.Raycast (pos01, ori, out hit, 100))
		{
			point = hit.point;
			
			dist = hit.distance;
		}
		
		line.SetPosition (0, pos01);
		
		line.SetPosition (1, point);

		if (lasertype == "red"){
		// Score changes on every frame the beam stays blocked, so 60 blocked frames cost 120.
		if (dist >= ON) {
			LLL.light.intensity = 0;
		} else {
			LLL.light.intensity = 1;
			obj_Score.score -= 2;

		}
		}

		if (lasertype == "green"){
			line.material.color = Color.green;
			if (dist >= ON) {
				LLL.light.intensity = 0;
				
			} else {
				
				obj_Score.score += 3;
				
			}
		}
	}
}
