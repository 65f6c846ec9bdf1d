/*
 * Makes menu icons sway by adding small sine or cosine terms to their x and z positions every
 * frame, with the branch chosen by the GameObject name cached in Start. Each icon name has its own
 * x frequency and sign, and all use frequency 1 for z. Any other name leaves the object still. The
 * terms are added to the current position instead of a fixed base, so each frame's step of at most
 * 0.017 builds up into a drift that reverses as the wave changes sign.
 */
using UnityEngine;

[System.Serializable]
public class planet_sway : MonoBehaviour
{
	public string planet_name;
	
	public void Start ()
	{
		// The name is read once, so renaming the object later does not change which branch runs.
		this.planet_name = this.gameObject.name;
	}
	
	
	
	public void Update ()
	{
		if(planet_name == "cloth_icon")
		{
			// Position is a struct property, so it is changed on a copy and assigned back. The x
			// step 0.017·sin(0.7t) peaks at +0.017 near t ≈ 2.24 s, where 0.7t ≈ π/2.
			var planetX = this.transform.position.x +0.017f * Mathf.Sin(0.7f*Time.time);        
    		var planetpos = this.transform.position;
    		planetpos.x = planetX;
    		this.transform.position = planetpos;
		}
		
		if(planet_name == "cloth_icon")
		{
			// z uses frequency 1, so the x and z swings drift out of phase and the path is not a
			// straight line.
			var planetZ = this.transform.position.z +0.017f * Mathf.Sin(Time.time);        
    		var planetpos = this.transform.position;
    		planetpos.z = planetZ;
    		this.transform.position = planetpos;
		}
		
		
		
		
		
		if(planet_name == "wood_icon")
		{
			// Cosine starts at its peak, so at t = 0 the wood icon already moves +0.017 in x and z
			// every frame.
			var planetX = this.transform.position.x +0.017f * Mathf.Cos(0.9f*Time.time);        
    		var planetpos = this.transform.position;
    		planetpos.x = planetX;
    		this.transform.position = planetpos;
		}
		
		if(planet_name == "wood_icon")
		{
			var planetZ = this.transform.position.z +0.017f * Mathf.Cos(Time.time);        
    		var planetpos = this.transform.position;
    		planetpos.z = planetZ;
    		this.transform.position = planetpos;
		}
		
		
		
		if(planet_name == "candy_icon")
		{
			var planetX = this.transform.position.x +0.017f * Mathf.Sin(0.9f*Time.time);        
    		var planetpos = this.transform.position;
    		planetpos.x = planetX;
    		this.transform.position = planetpos;
		}
		
		if(planet_name == "candy_icon")
		{
			var planetZ = this.transform.position.z +0.017f * Mathf.Sin(Time.time);        
    		var planetpos = this.transform.position;
    		planetpos.z = planetZ;
    		this.transform.position = planetpos;
		}
		
		
		if(planet_name == "garage_icon")
		{
			// Garage and music subtract the cosine, so at t = 0 they move −0.017 in x and z every
			// frame, the mirror of wood.
			var planetX = this.transform.position.x - 0.017f * Mathf.Cos(0.7f*Time.time);        
    		var planetpos = this.transform.position;
    		planetpos.x = planetX;
    		this.transform.position = planetpos;
		}
		
		if(planet_name == "garage_icon")
		{
			var planetZ = this.transform.position.z -0.017f * Mathf.Cos(Time.time);        
    		var planetpos = this.transform.position;
    		planetpos.z = planetZ;
    		this.transform.position = planetpos;
		}
		
		
		
if(planet_name == "music_icon")
		{
			var planetX = this.transform.position.x - 0.017f * Mathf.Cos(0.8f*Time.time);        
    		var planetpos = this.transform.position;
    		planetpos.x = planetX;
    		this.transform.position = planetpos;
		}
		
		if(planet_name == "music_icon")
		{
			var planetZ = this.transform.position.z -0.017f * Mathf.Cos(Time.time);        
    		var planetpos = this.transform.position;
    		planetpos.z = planetZ;
    		this.transform.position = planetpos;
		}
	
	}
	
	
}
