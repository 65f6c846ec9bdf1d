/*
 * Restores saved progress onto named scene objects once, when the component starts. Start reads
 * two sets of integers from PlayerPrefs: a star count per level under keys such as "C1" or "N10",
 * and an unlock flag per level under keys such as "L_C1". Each flag equal to 1 destroys the object
 * named lock_ plus that suffix. Each star count from 0 to 3 gives the object named stars_ plus
 * that suffix one of the four materials S0 to S3. Start is the only method, so values saved later
 * appear only when a new instance of the component starts.
 */
using UnityEngine;

[System.Serializable]
public class level_control : MonoBehaviour {

	/// <summary>
	/// Star materials chosen by stored count: S0 for a count of 0, S1 for 1, S2 for 2 and S3 for 3.
	/// A never-saved key reads as 0 because GetInt defaults to 0, so S0 is also what a level with
	/// no saved record shows.
	/// </summary>
	public Material S0;
	public Material S1;
	public Material S2;
	public Material S3;

	/// <summary>
	/// Unlock flags for group C, one per level, loaded from keys L_C1 to L_C10. Only the exact
	/// value 1 counts as unlocked, so 0, 2 or a negative value all leave the lock object in place.
	/// Other components can read these after Start has run.
	/// </summary>
	public int LC1;
	public int LC2;
	public int LC3;
	public int LC4;
	public int LC5;
	public int LC6;
	public int LC7;
	public int LC8;
	public int LC9;
	public int LC10;
	/// <summary>
	/// Unlock flags for group W, loaded from L_W1 to L_W10. The fields are declared in the order C,
	/// W, Y, G, N but loaded and checked in the order C, Y, W, G, N. This has no effect, because
	/// every field is read and tested by its own name.
	/// </summary>
	public int LW1;
	public int LW2;
	public int LW3;
	public int LW4;
	public int LW5;
	public int LW6;
	public int LW7;
	public int LW8;
	public int LW9;
	public int LW10;
	/// <summary>
	/// Unlock flags for group Y, loaded from L_Y1 to L_Y10. A value of 1 removes the matching
	/// object from lock_Y1 to lock_Y10.
	/// </summary>
	public int LY1;
	public int LY2;
	public int LY3;
	public int LY4;
	public int LY5;
	public int LY6;
	public int LY7;
	public int LY8;
	public int LY9;
	public int LY10;
	/// <summary>
	/// Unlock flags for group G, loaded from L_G1 to L_G10. A value of 1 removes the matching
	/// object from lock_G1 to lock_G10.
	/// </summary>
	public int LG1;
	public int LG2;
	public int LG3;
	public int LG4;
	public int LG5;
	public int LG6;
	public int LG7;
	public int LG8;
	public int LG9;
	public int LG10;
	/// <summary>
	/// Unlock flags for group N, loaded from L_N1 to L_N10. No flag field exists for group B, so
	/// levels B1 to B10 get star materials below but no lock handling in this component.
	/// </summary>
	public int LN1;
	public int LN2;
	public int LN3;
	public int LN4;
	public int LN5;
	public int LN6;
	public int LN7;
	public int LN8;
	public int LN9;
	public int LN10;
	
	// Use this for initialization
	void Start () {
	
		// Star counts are kept in locals because nothing outside Start uses them. Their keys carry
		// no prefix, unlike the L_ unlock keys. For example, if "C1" holds 3, then S_C1 is 3 and
		// stars_C1 is later given S3. If "C1" was never saved, S_C1 is 0 and stars_C1 gets S0.
		int S_C1 = PlayerPrefs.GetInt ("C1");
		int S_C2 = PlayerPrefs.GetInt ("C2");
		int S_C3 = PlayerPrefs.GetInt ("C3");
		int S_C4 = PlayerPrefs.GetInt ("C4");
		int S_C5 = PlayerPrefs.GetInt ("C5");
		int S_C6 = PlayerPrefs.GetInt ("C6");
		int S_C7 = PlayerPrefs.GetInt ("C7");
		int S_C8 = PlayerPrefs.GetInt ("C8");
		int S_C9 = PlayerPrefs.GetInt ("C9");
		int S_C10 = PlayerPrefs.GetInt ("C10");
		// Keys Y1 to Y10 feed the objects stars_Y1 to stars_Y10. The key suffix and the
		// object-name suffix must stay identical, because the material blocks below pair them by
		// that text.
		int S_Y1 = PlayerPrefs.GetInt ("Y1");
		int S_Y2 = PlayerPrefs.GetInt ("Y2");
		int S_Y3 = PlayerPrefs.GetInt ("Y3");
		int S_Y4 = PlayerPrefs.GetInt ("Y4");
		int S_Y5 = PlayerPrefs.GetInt ("Y5");
		int S_Y6 = PlayerPrefs.GetInt ("Y6");
		int S_Y7 = PlayerPrefs.GetInt ("Y7");
		int S_Y8 = PlayerPrefs.GetInt ("Y8");
		int S_Y9 = PlayerPrefs.GetInt ("Y9");
		int S_Y10 = PlayerPrefs.GetInt ("Y10");
		// Group B has star keys and star objects here but no L_B keys and no lock objects. Its
		// levels therefore only change appearance through the material blocks.
		int S_B1 = PlayerPrefs.GetInt ("B1");
		int S_B2 = PlayerPrefs.GetInt ("B2");
		int S_B3 = PlayerPrefs.GetInt ("B3");
		int S_B4 = PlayerPrefs.GetInt ("B4");
		int S_B5 = PlayerPrefs.GetInt ("B5");
		int S_B6 = PlayerPrefs.GetInt ("B6");
		int S_B7 = PlayerPrefs.GetInt ("B7");
		int S_B8 = PlayerPrefs.GetInt ("B8");
		int S_B9 = PlayerPrefs.GetInt ("B9");
		int S_B10 = PlayerPrefs.GetInt ("B10");
		// Keys W1 to W10 hold the W group's counts. They are read in the same style as the other
		// groups, and only the values 0 to 3 change anything later.
		int S_W1 = PlayerPrefs.GetInt ("W1");
		int S_W2 = PlayerPrefs.GetInt ("W2");
		int S_W3 = PlayerPrefs.GetInt ("W3");
		int S_W4 = PlayerPrefs.GetInt ("W4");
		int S_W5 = PlayerPrefs.GetInt ("W5");
		int S_W6 = PlayerPrefs.GetInt ("W6");
		int S_W7 = PlayerPrefs.GetInt ("W7");
		int S_W8 = PlayerPrefs.GetInt ("W8");
		int S_W9 = PlayerPrefs.GetInt ("W9");
		int S_W10 = PlayerPrefs.GetInt ("W10");
		// Keys G1 to G10 hold the G group's counts. They are paired later with stars_G1 to
		// stars_G10.
		int S_G1 = PlayerPrefs.GetInt ("G1");
		int S_G2 = PlayerPrefs.GetInt ("G2");
		int S_G3 = PlayerPrefs.GetInt ("G3");
		int S_G4 = PlayerPrefs.GetInt ("G4");
		int S_G5 = PlayerPrefs.GetInt ("G5");
		int S_G6 = PlayerPrefs.GetInt ("G6");
		int S_G7 = PlayerPrefs.GetInt ("G7");
		int S_G8 = PlayerPrefs.GetInt ("G8");
		int S_G9 = PlayerPrefs.GetInt ("G9");
		int S_G10 = PlayerPrefs.GetInt ("G10");
		// Keys N1 to N10 hold the N group's counts and are the last star values read. Every star
		// read happens before any material is set, so the order of the blocks below does not
		// depend on the read order.
		int S_N1 = PlayerPrefs.GetInt ("N1");
		int S_N2 = PlayerPrefs.GetInt ("N2");
		int S_N3 = PlayerPrefs.GetInt ("N3");
		int S_N4 = PlayerPrefs.GetInt ("N4");
		int S_N5 = PlayerPrefs.GetInt ("N5");
		int S_N6 = PlayerPrefs.GetInt ("N6");
		int S_N7 = PlayerPrefs.GetInt ("N7");
		int S_N8 = PlayerPrefs.GetInt ("N8");
		int S_N9 = PlayerPrefs.GetInt ("N9");
		int S_N10 = PlayerPrefs.GetInt ("N10");

		// Unlock flags are stored under the star key with an L_ prefix, so "L_C1" belongs to the
		// same level as "C1". These loads must come before the Destroy checks, which test the
		// fields and not PlayerPrefs. Moving a check above its load would test the Inspector value
		// instead.
		LC1 = PlayerPrefs.GetInt ("L_C1");
		LC2 = PlayerPrefs.GetInt ("L_C2");
		LC3 = PlayerPrefs.GetInt ("L_C3");
		LC4 = PlayerPrefs.GetInt ("L_C4");
		LC5 = PlayerPrefs.GetInt ("L_C5");
		LC6 = PlayerPrefs.GetInt ("L_C6");
		LC7 = PlayerPrefs.GetInt ("L_C7");
		LC8 = PlayerPrefs.GetInt ("L_C8");
		LC9 = PlayerPrefs.GetInt ("L_C9");
		LC10 = PlayerPrefs.GetInt ("L_C10");
		// Y flags load before W flags, matching the order of the lock checks that follow.
		LY1 = PlayerPrefs.GetInt ("L_Y1");
		LY2 = PlayerPrefs.GetInt ("L_Y2");
		LY3 = PlayerPrefs.GetInt ("L_Y3");
		LY4 = PlayerPrefs.GetInt ("L_Y4");
		LY5 = PlayerPrefs.GetInt ("L_Y5");
		LY6 = PlayerPrefs.GetInt ("L_Y6");
		LY7 = PlayerPrefs.GetInt ("L_Y7");
		LY8 = PlayerPrefs.GetInt ("L_Y8");
		LY9 = PlayerPrefs.GetInt ("L_Y9");
		LY10 = PlayerPrefs.GetInt ("L_Y10");
		// W flags, read from L_W1 to L_W10. A missing key gives 0, which keeps the lock.
		LW1 = PlayerPrefs.GetInt ("L_W1");
		LW2 = PlayerPrefs.GetInt ("L_W2");
		LW3 = PlayerPrefs.GetInt ("L_W3");
		LW4 = PlayerPrefs.GetInt ("L_W4");
		LW5 = PlayerPrefs.GetInt ("L_W5");
		LW6 = PlayerPrefs.GetInt ("L_W6");
		LW7 = PlayerPrefs.GetInt ("L_W7");
		LW8 = PlayerPrefs.GetInt ("L_W8");
		LW9 = PlayerPrefs.GetInt ("L_W9");
		LW10 = PlayerPrefs.GetInt ("L_W10");
		// G flags, read from L_G1 to L_G10. A missing key gives 0, which keeps the lock.
		LG1 = PlayerPrefs.GetInt ("L_G1");
		LG2 = PlayerPrefs.GetInt ("L_G2");
		LG3 = PlayerPrefs.GetInt ("L_G3");
		LG4 = PlayerPrefs.GetInt ("L_G4");
		LG5 = PlayerPrefs.GetInt ("L_G5");
		LG6 = PlayerPrefs.GetInt ("L_G6");
		LG7 = PlayerPrefs.GetInt ("L_G7");
		LG8 = PlayerPrefs.GetInt ("L_G8");
		LG9 = PlayerPrefs.GetInt ("L_G9");
		LG10 = PlayerPrefs.GetInt ("L_G10");
		// N flags, read from L_N1 to L_N10. This is the last group before the lock checks begin.
		LN1 = PlayerPrefs.GetInt ("L_N1");
		LN2 = PlayerPrefs.GetInt ("L_N2");
		LN3 = PlayerPrefs.GetInt ("L_N3");
		LN4 = PlayerPrefs.GetInt ("L_N4");
		LN5 = PlayerPrefs.GetInt ("L_N5");
		LN6 = PlayerPrefs.GetInt ("L_N6");
		LN7 = PlayerPrefs.GetInt ("L_N7");
		LN8 = PlayerPrefs.GetInt ("L_N8");
		LN9 = PlayerPrefs.GetInt ("L_N9");
		LN10 = PlayerPrefs.GetInt ("L_N10");


		// Only an exact 1 removes a lock, and Find is called only when the flag matches. Find
		// searches active objects by name, so an inactive or renamed lock object is not found.
		// Unity defers the actual destruction to the end of the current frame. Example: L_C4 = 1
		// makes LC4 = 1, and lock_C4 is destroyed; L_C5 unsaved makes LC5 = 0, and lock_C5 stays.
		if (LC1 == 1) Destroy (GameObject.Find ("lock_C1"));
		if (LC2 == 1) Destroy (GameObject.Find ("lock_C2"));
		if (LC3 == 1) Destroy (GameObject.Find ("lock_C3"));
		if (LC4 == 1) Destroy (GameObject.Find ("lock_C4"));
		if (LC5 == 1) Destroy (GameObject.Find ("lock_C5"));
		if (LC6 == 1) Destroy (GameObject.Find ("lock_C6"));
		if (LC7 == 1) Destroy (GameObject.Find ("lock_C7"));
		if (LC8 == 1) Destroy (GameObject.Find ("lock_C8"));
		if (LC9 == 1) Destroy (GameObject.Find ("lock_C9"));
		if (LC10 == 1) Destroy (GameObject.Find ("lock_C10"));
		// The Y checks use lock_Y1 to lock_Y10 in the same way. Each check stands alone, so
		// unlocking Y3 does not depend on Y1 or Y2.
		if (LY1 == 1) Destroy (GameObject.Find ("lock_Y1"));
		if (LY2 == 1) Destroy (GameObject.Find ("lock_Y2"));
		if (LY3 == 1) Destroy (GameObject.Find ("lock_Y3"));
		if (LY4 == 1) Destroy (GameObject.Find ("lock_Y4"));
		if (LY5 == 1) Destroy (GameObject.Find ("lock_Y5"));
		if (LY6 == 1) Destroy (GameObject.Find ("lock_Y6"));
		if (LY7 == 1) Destroy (GameObject.Find ("lock_Y7"));
		if (LY8 == 1) Destroy (GameObject.Find ("lock_Y8"));
		if (LY9 == 1) Destroy (GameObject.Find ("lock_Y9"));
		if (LY10 == 1) Destroy (GameObject.Find ("lock_Y10"));
		// The W checks use lock_W1 to lock_W10. Each tests only its own flag.
		if (LW1 == 1) Destroy (GameObject.Find ("lock_W1"));
		if (LW2 == 1) Destroy (GameObject.Find ("lock_W2"));
		if (LW3 == 1) Destroy (GameObject.Find ("lock_W3"));
		if (LW4 == 1) Destroy (GameObject.Find ("lock_W4"));
		if (LW5 == 1) Destroy (GameObject.Find ("lock_W5"));
		if (LW6 == 1) Destroy (GameObject.Find ("lock_W6"));
		if (LW7 == 1) Destroy (GameObject.Find ("lock_W7"));
		if (LW8 == 1) Destroy (GameObject.Find ("lock_W8"));
		if (LW9 == 1) Destroy (GameObject.Find ("lock_W9"));
		if (LW10 == 1) Destroy (GameObject.Find ("lock_W10"));
		// The G checks use lock_G1 to lock_G10. Each tests only its own flag.
		if (LG1 == 1) Destroy (GameObject.Find ("lock_G1"));
		if (LG2 == 1) Destroy (GameObject.Find ("lock_G2"));
		if (LG3 == 1) Destroy (GameObject.Find ("lock_G3"));
		if (LG4 == 1) Destroy (GameObject.Find ("lock_G4"));
		if (LG5 == 1) Destroy (GameObject.Find ("lock_G5"));
		if (LG6 == 1) Destroy (GameObject.Find ("lock_G6"));
		if (LG7 == 1) Destroy (GameObject.Find ("lock_G7"));
		if (LG8 == 1) Destroy (GameObject.Find ("lock_G8"));
		if (LG9 == 1) Destroy (GameObject.Find ("lock_G9"));
		if (LG10 == 1) Destroy (GameObject.Find ("lock_G10"));
		// The N checks use lock_N1 to lock_N10. This is the last lock group; no lock_B objects are
		// looked up anywhere in this method.
		if (LN1 == 1) Destroy (GameObject.Find ("lock_N1"));
		if (LN2 == 1) Destroy (GameObject.Find ("lock_N2"));
		if (LN3 == 1) Destroy (GameObject.Find ("lock_N3"));
		if (LN4 == 1) Destroy (GameObject.Find ("lock_N4"));
		if (LN5 == 1) Destroy (GameObject.Find ("lock_N5"));
		if (LN6 == 1) Destroy (GameObject.Find ("lock_N6"));
		if (LN7 == 1) Destroy (GameObject.Find ("lock_N7"));
		if (LN8 == 1) Destroy (GameObject.Find ("lock_N8"));
		if (LN9 == 1) Destroy (GameObject.Find ("lock_N9"));
		if (LN10 == 1) Destroy (GameObject.Find ("lock_N10"));





		// Each level gets four mutually exclusive checks, so at most one Find runs per level. A
		// count outside 0 to 3, such as 4 or -1, matches none, and the object keeps the material
		// it has in the scene. The named object must be active and have a Renderer. Otherwise Find
		// or renderer yields null, the assignment throws, and Start stops before any later level
		// is painted.
		if (S_C1 == 0) GameObject.Find ("stars_C1").renderer.material = S0;
		if (S_C1 == 1) GameObject.Find ("stars_C1").renderer.material = S1;
		if (S_C1 == 2) GameObject.Find ("stars_C1").renderer.material = S2;
		if (S_C1 == 3) GameObject.Find ("stars_C1").renderer.material = S3;

		// Worked case: S_C2 = 2 fails the == 0 and == 1 tests, matches == 2 and gives stars_C2 the
		// S2 material, then fails == 3.
		if (S_C2 == 0) GameObject.Find ("stars_C2").renderer.material = S0;
		if (S_C2 == 1) GameObject.Find ("stars_C2").renderer.material = S1;
		if (S_C2 == 2) GameObject.Find ("stars_C2").renderer.material = S2;
		if (S_C2 == 3) GameObject.Find ("stars_C2").renderer.material = S3;

		if (S_C3 == 0) GameObject.Find ("stars_C3").renderer.material = S0;
		if (S_C3 == 1) GameObject.Find ("stars_C3").renderer.material = S1;
		if (S_C3 == 2) GameObject.Find ("stars_C3").renderer.material = S2;
		if (S_C3 == 3) GameObject.Find ("stars_C3").renderer.material = S3;

		if (S_C4 == 0) GameObject.Find ("stars_C4").renderer.material = S0;
		if (S_C4 == 1) GameObject.Find ("stars_C4").renderer.material = S1;
		if (S_C4 == 2) GameObject.Find ("stars_C4").renderer.material = S2;
		if (S_C4 == 3) GameObject.Find ("stars_C4").renderer.material = S3;

		if (S_C5 == 0) GameObject.Find ("stars_C5").renderer.material = S0;
		if (S_C5 == 1) GameObject.Find ("stars_C5").renderer.material = S1;
		if (S_C5 == 2) GameObject.Find ("stars_C5").renderer.material = S2;
		if (S_C5 == 3) GameObject.Find ("stars_C5").renderer.material = S3;

		if (S_C6 == 0) GameObject.Find ("stars_C6").renderer.material = S0;
		if (S_C6 == 1) GameObject.Find ("stars_C6").renderer.material = S1;
		if (S_C6 == 2) GameObject.Find ("stars_C6").renderer.material = S2;
		if (S_C6 == 3) GameObject.Find ("stars_C6").renderer.material = S3;

		if (S_C7 == 0) GameObject.Find ("stars_C7").renderer.material = S0;
		if (S_C7 == 1) GameObject.Find ("stars_C7").renderer.material = S1;
		if (S_C7 == 2) GameObject.Find ("stars_C7").renderer.material = S2;
		if (S_C7 == 3) GameObject.Find ("stars_C7").renderer.material = S3;

		if (S_C8 == 0) GameObject.Find ("stars_C8").renderer.material = S0;
		if (S_C8 == 1) GameObject.Find ("stars_C8").renderer.material = S1;
		if (S_C8 == 2) GameObject.Find ("stars_C8").renderer.material = S2;
		if (S_C8 == 3) GameObject.Find ("stars_C8").renderer.material = S3;

		if (S_C9 == 0) GameObject.Find ("stars_C9").renderer.material = S0;
		if (S_C9 == 1) GameObject.Find ("stars_C9").renderer.material = S1;
		if (S_C9 == 2) GameObject.Find ("stars_C9").renderer.material = S2;
		if (S_C9 == 3) GameObject.Find ("stars_C9").renderer.material = S3;

		if (S_C10 == 0) GameObject.Find ("stars_C10").renderer.material = S0;
		if (S_C10 == 1) GameObject.Find ("stars_C10").renderer.material = S1;
		if (S_C10 == 2) GameObject.Find ("stars_C10").renderer.material = S2;
		if (S_C10 == 3) GameObject.Find ("stars_C10").renderer.material = S3;
		
		
		// The Y group's star objects are painted from S_Y1 to S_Y10 with the same four-way rule.
		if (S_Y1 == 0) GameObject.Find ("stars_Y1").renderer.material = S0;
		if (S_Y1 == 1) GameObject.Find ("stars_Y1").renderer.material = S1;
		if (S_Y1 == 2) GameObject.Find ("stars_Y1").renderer.material = S2;
		if (S_Y1 == 3) GameObject.Find ("stars_Y1").renderer.material = S3;
		
		if (S_Y2 == 0) GameObject.Find ("stars_Y2").renderer.material = S0;
		if (S_Y2 == 1) GameObject.Find ("stars_Y2").renderer.material = S1;
		if (S_Y2 == 2) GameObject.Find ("stars_Y2").renderer.material = S2;
		if (S_Y2 == 3) GameObject.Find ("stars_Y2").renderer.material = S3;
		
		if (S_Y3 == 0) GameObject.Find ("stars_Y3").renderer.material = S0;
		if (S_Y3 == 1) GameObject.Find ("stars_Y3").renderer.material = S1;
		if (S_Y3 == 2) GameObject.Find ("stars_Y3").renderer.material = S2;
		if (S_Y3 == 3) GameObject.Find ("stars_Y3").renderer.material = S3;
		
		if (S_Y4 == 0) GameObject.Find ("stars_Y4").renderer.material = S0;
		if (S_Y4 == 1) GameObject.Find ("stars_Y4").renderer.material = S1;
		if (S_Y4 == 2) GameObject.Find ("stars_Y4").renderer.material = S2;
		if (S_Y4 == 3) GameObject.Find ("stars_Y4").renderer.material = S3;
		
		if (S_Y5 == 0) GameObject.Find ("stars_Y5").renderer.material = S0;
		if (S_Y5 == 1) GameObject.Find ("stars_Y5").renderer.material = S1;
		if (S_Y5 == 2) GameObject.Find ("stars_Y5").renderer.material = S2;
		if (S_Y5 == 3) GameObject.Find ("stars_Y5").renderer.material = S3;
		
		if (S_Y6 == 0) GameObject.Find ("stars_Y6").renderer.material = S0;
		if (S_Y6 == 1) GameObject.Find ("stars_Y6").renderer.material = S1;
		if (S_Y6 == 2) GameObject.Find ("stars_Y6").renderer.material = S2;
		if (S_Y6 == 3) GameObject.Find ("stars_Y6").renderer.material = S3;
		
		if (S_Y7 == 0) GameObject.Find ("stars_Y7").renderer.material = S0;
		if (S_Y7 == 1) GameObject.Find ("stars_Y7").renderer.material = S1;
		if (S_Y7 == 2) GameObject.Find ("stars_Y7").renderer.material = S2;
		if (S_Y7 == 3) GameObject.Find ("stars_Y7").renderer.material = S3;
		
		if (S_Y8 == 0) GameObject.Find ("stars_Y8").renderer.material = S0;
		if (S_Y8 == 1) GameObject.Find ("stars_Y8").renderer.material = S1;
		if (S_Y8 == 2) GameObject.Find ("stars_Y8").renderer.material = S2;
		if (S_Y8 == 3) GameObject.Find ("stars_Y8").renderer.material = S3;
		
		if (S_Y9 == 0) GameObject.Find ("stars_Y9").renderer.material = S0;
		if (S_Y9 == 1) GameObject.Find ("stars_Y9").renderer.material = S1;
		if (S_Y9 == 2) GameObject.Find ("stars_Y9").renderer.material = S2;
		if (S_Y9 == 3) GameObject.Find ("stars_Y9").renderer.material = S3;
		
		if (S_Y10 == 0) GameObject.Find ("stars_Y10").renderer.material = S0;
		if (S_Y10 == 1) GameObject.Find ("stars_Y10").renderer.material = S1;
		if (S_Y10 == 2) GameObject.Find ("stars_Y10").renderer.material = S2;
		if (S_Y10 == 3) GameObject.Find ("stars_Y10").renderer.material = S3;
		
		
		// The B group is painted from keys B1 to B10 even though no lock step covers it. A missing
		// stars_B object would still stop Start here.
		if (S_B1 == 0) GameObject.Find ("stars_B1").renderer.material = S0;
		if (S_B1 == 1) GameObject.Find ("stars_B1").renderer.material = S1;
		if (S_B1 == 2) GameObject.Find ("stars_B1").renderer.material = S2;
		if (S_B1 == 3) GameObject.Find ("stars_B1").renderer.material = S3;
		
		if (S_B2 == 0) GameObject.Find ("stars_B2").renderer.material = S0;
		if (S_B2 == 1) GameObject.Find ("stars_B2").renderer.material = S1;
		if (S_B2 == 2) GameObject.Find ("stars_B2").renderer.material = S2;
		if (S_B2 == 3) GameObject.Find ("stars_B2").renderer.material = S3;
		
		if (S_B3 == 0) GameObject.Find ("stars_B3").renderer.material = S0;
		if (S_B3 == 1) GameObject.Find ("stars_B3").renderer.material = S1;
		if (S_B3 == 2) GameObject.Find ("stars_B3").renderer.material = S2;
		if (S_B3 == 3) GameObject.Find ("stars_B3").renderer.material = S3;
		
		if (S_B4 == 0) GameObject.Find ("stars_B4").renderer.material = S0;
		if (S_B4 == 1) GameObject.Find ("stars_B4").renderer.material = S1;
		if (S_B4 == 2) GameObject.Find ("stars_B4").renderer.material = S2;
		if (S_B4 == 3) GameObject.Find ("stars_B4").renderer.material = S3;
		
		if (S_B5 == 0) GameObject.Find ("stars_B5").renderer.material = S0;
		if (S_B5 == 1) GameObject.Find ("stars_B5").renderer.material = S1;
		if (S_B5 == 2) GameObject.Find ("stars_B5").renderer.material = S2;
		if (S_B5 == 3) GameObject.Find ("stars_B5").renderer.material = S3;
		
		if (S_B6 == 0) GameObject.Find ("stars_B6").renderer.material = S0;
		if (S_B6 == 1) GameObject.Find ("stars_B6").renderer.material = S1;
		if (S_B6 == 2) GameObject.Find ("stars_B6").renderer.material = S2;
		if (S_B6 == 3) GameObject.Find ("stars_B6").renderer.material = S3;
		
		if (S_B7 == 0) GameObject.Find ("stars_B7").renderer.material = S0;
		if (S_B7 == 1) GameObject.Find ("stars_B7").renderer.material = S1;
		if (S_B7 == 2) GameObject.Find ("stars_B7").renderer.material = S2;
		if (S_B7 == 3) GameObject.Find ("stars_B7").renderer.material = S3;
		
		if (S_B8 == 0) GameObject.Find ("stars_B8").renderer.material = S0;
		if (S_B8 == 1) GameObject.Find ("stars_B8").renderer.material = S1;
		if (S_B8 == 2) GameObject.Find ("stars_B8").renderer.material = S2;
		if (S_B8 == 3) GameObject.Find ("stars_B8").renderer.material = S3;
		
		if (S_B9 == 0) GameObject.Find ("stars_B9").renderer.material = S0;
		if (S_B9 == 1) GameObject.Find ("stars_B9").renderer.material = S1;
		if (S_B9 == 2) GameObject.Find ("stars_B9").renderer.material = S2;
		if (S_B9 == 3) GameObject.Find ("stars_B9").renderer.material = S3;
		
		if (S_B10 == 0) GameObject.Find ("stars_B10").renderer.material = S0;
		if (S_B10 == 1) GameObject.Find ("stars_B10").renderer.material = S1;
		if (S_B10 == 2) GameObject.Find ("stars_B10").renderer.material = S2;
		if (S_B10 == 3) GameObject.Find ("stars_B10").renderer.material = S3;
		
		
		// The W group's star objects take their material from S_W1 to S_W10.
		if (S_W1 == 0) GameObject.Find ("stars_W1").renderer.material = S0;
		if (S_W1 == 1) GameObject.Find ("stars_W1").renderer.material = S1;
		if (S_W1 == 2) GameObject.Find ("stars_W1").renderer.material = S2;
		if (S_W1 == 3) GameObject.Find ("stars_W1").renderer.material = S3;
		
		if (S_W2 == 0) GameObject.Find ("stars_W2").renderer.material = S0;
		if (S_W2 == 1) GameObject.Find ("stars_W2").renderer.material = S1;
		if (S_W2 == 2) GameObject.Find ("stars_W2").renderer.material = S2;
		if (S_W2 == 3) GameObject.Find ("stars_W2").renderer.material = S3;
		
		if (S_W3 == 0) GameObject.Find ("stars_W3").renderer.material = S0;
		if (S_W3 == 1) GameObject.Find ("stars_W3").renderer.material = S1;
		if (S_W3 == 2) GameObject.Find ("stars_W3").renderer.material = S2;
		if (S_W3 == 3) GameObject.Find ("stars_W3").renderer.material = S3;
		
		if (S_W4 == 0) GameObject.Find ("stars_W4").renderer.material = S0;
		if (S_W4 == 1) GameObject.Find ("stars_W4").renderer.material = S1;
		if (S_W4 == 2) GameObject.Find ("stars_W4").renderer.material = S2;
		if (S_W4 == 3) GameObject.Find ("stars_W4").renderer.material = S3;
		
		if (S_W5 == 0) GameObject.Find ("stars_W5").renderer.material = S0;
		if (S_W5 == 1) GameObject.Find ("stars_W5").renderer.material = S1;
		if (S_W5 == 2) GameObject.Find ("stars_W5").renderer.material = S2;
		if (S_W5 == 3) GameObject.Find ("stars_W5").renderer.material = S3;
		
		if (S_W6 == 0) GameObject.Find ("stars_W6").renderer.material = S0;
		if (S_W6 == 1) GameObject.Find ("stars_W6").renderer.material = S1;
		if (S_W6 == 2) GameObject.Find ("stars_W6").renderer.material = S2;
		if (S_W6 == 3) GameObject.Find ("stars_W6").renderer.material = S3;
		
		if (S_W7 == 0) GameObject.Find ("stars_W7").renderer.material = S0;
		if (S_W7 == 1) GameObject.Find ("stars_W7").renderer.material = S1;
		if (S_W7 == 2) GameObject.Find ("stars_W7").renderer.material = S2;
		if (S_W7 == 3) GameObject.Find ("stars_W7").renderer.material = S3;
		
		if (S_W8 == 0) GameObject.Find ("stars_W8").renderer.material = S0;
		if (S_W8 == 1) GameObject.Find ("stars_W8").renderer.material = S1;
		if (S_W8 == 2) GameObject.Find ("stars_W8").renderer.material = S2;
		if (S_W8 == 3) GameObject.Find ("stars_W8").renderer.material = S3;
		
		if (S_W9 == 0) GameObject.Find ("stars_W9").renderer.material = S0;
		if (S_W9 == 1) GameObject.Find ("stars_W9").renderer.material = S1;
		if (S_W9 == 2) GameObject.Find ("stars_W9").renderer.material = S2;
		if (S_W9 == 3) GameObject.Find ("stars_W9").renderer.material = S3;
		
		if (S_W10 == 0) GameObject.Find ("stars_W10").renderer.material = S0;
		if (S_W10 == 1) GameObject.Find ("stars_W10").renderer.material = S1;
		if (S_W10 == 2) GameObject.Find ("stars_W10").renderer.material = S2;
		if (S_W10 == 3) GameObject.Find ("stars_W10").renderer.material = S3;
		
		
		// The G group's star objects take their material from S_G1 to S_G10.
		if (S_G1 == 0) GameObject.Find ("stars_G1").renderer.material = S0;
		if (S_G1 == 1) GameObject.Find ("stars_G1").renderer.material = S1;
		if (S_G1 == 2) GameObject.Find ("stars_G1").renderer.material = S2;
		if (S_G1 == 3) GameObject.Find ("stars_G1").renderer.material = S3;
		
		if (S_G2 == 0) GameObject.Find ("stars_G2").renderer.material = S0;
		if (S_G2 == 1) GameObject.Find ("stars_G2").renderer.material = S1;
		if (S_G2 == 2) GameObject.Find ("stars_G2").renderer.material = S2;
		if (S_G2 == 3) GameObject.Find ("stars_G2").renderer.material = S3;
		
		if (S_G3 == 0) GameObject.Find ("stars_G3").renderer.material = S0;
		if (S_G3 == 1) GameObject.Find ("stars_G3").renderer.material = S1;
		if (S_G3 == 2) GameObject.Find ("stars_G3").renderer.material = S2;
		if (S_G3 == 3) GameObject.Find ("stars_G3").renderer.material = S3;
		
		if (S_G4 == 0) GameObject.Find ("stars_G4").renderer.material = S0;
		if (S_G4 == 1) GameObject.Find ("stars_G4").renderer.material = S1;
		if (S_G4 == 2) GameObject.Find ("stars_G4").renderer.material = S2;
		if (S_G4 == 3) GameObject.Find ("stars_G4").renderer.material = S3;
		
		if (S_G5 == 0) GameObject.Find ("stars_G5").renderer.material = S0;
		if (S_G5 == 1) GameObject.Find ("stars_G5").renderer.material = S1;
		if (S_G5 == 2) GameObject.Find ("stars_G5").renderer.material = S2;
		if (S_G5 == 3) GameObject.Find ("stars_G5").renderer.material = S3;
		
		if (S_G6 == 0) GameObject.Find ("stars_G6").renderer.material = S0;
		if (S_G6 == 1) GameObject.Find ("stars_G6").renderer.material = S1;
		if (S_G6 == 2) GameObject.Find ("stars_G6").renderer.material = S2;
		if (S_G6 == 3) GameObject.Find ("stars_G6").renderer.material = S3;
		
		if (S_G7 == 0) GameObject.Find ("stars_G7").renderer.material = S0;
		if (S_G7 == 1) GameObject.Find ("stars_G7").renderer.material = S1;
		if (S_G7 == 2) GameObject.Find ("stars_G7").renderer.material = S2;
		if (S_G7 == 3) GameObject.Find ("stars_G7").renderer.material = S3;
		
		if (S_G8 == 0) GameObject.Find ("stars_G8").renderer.material = S0;
		if (S_G8 == 1) GameObject.Find ("stars_G8").renderer.material = S1;
		if (S_G8 == 2) GameObject.Find ("stars_G8").renderer.material = S2;
		if (S_G8 == 3) GameObject.Find ("stars_G8").renderer.material = S3;
		
		if (S_G9 == 0) GameObject.Find ("stars_G9").renderer.material = S0;
		if (S_G9 == 1) GameObject.Find ("stars_G9").renderer.material = S1;
		if (S_G9 == 2) GameObject.Find ("stars_G9").renderer.material = S2;
		if (S_G9 == 3) GameObject.Find ("stars_G9").renderer.material = S3;
		
		if (S_G10 == 0) GameObject.Find ("stars_G10").renderer.material = S0;
		if (S_G10 == 1) GameObject.Find ("stars_G10").renderer.material = S1;
		if (S_G10 == 2) GameObject.Find ("stars_G10").renderer.material = S2;
		if (S_G10 == 3) GameObject.Find ("stars_G10").renderer.material = S3;
		
		
		// The N group is the last to be painted. An exception in any earlier block means none of
		// these N objects are updated.
		if (S_N1 == 0) GameObject.Find ("stars_N1").renderer.material = S0;
		if (S_N1 == 1) GameObject.Find ("stars_N1").renderer.material = S1;
		if (S_N1 == 2) GameObject.Find ("stars_N1").renderer.material = S2;
		if (S_N1 == 3) GameObject.Find ("stars_N1").renderer.material = S3;
		
		if (S_N2 == 0) GameObject.Find ("stars_N2").renderer.material = S0;
		if (S_N2 == 1) GameObject.Find ("stars_N2").renderer.material = S1;
		if (S_N2 == 2) GameObject.Find ("stars_N2").renderer.material = S2;
		if (S_N2 == 3) GameObject.Find ("stars_N2").renderer.material = S3;
		
		if (S_N3 == 0) GameObject.Find ("stars_N3").renderer.material = S0;
		if (S_N3 == 1) GameObject.Find ("stars_N3").renderer.material = S1;
		if (S_N3 == 2) GameObject.Find ("stars_N3").renderer.material = S2;
		if (S_N3 == 3) GameObject.Find ("stars_N3").renderer.material = S3;
		
		if (S_N4 == 0) GameObject.Find ("stars_N4").renderer.material = S0;
		if (S_N4 == 1) GameObject.Find ("stars_N4").renderer.material = S1;
		if (S_N4 == 2) GameObject.Find ("stars_N4").renderer.material = S2;
		if (S_N4 == 3) GameObject.Find ("stars_N4").renderer.material = S3;
		
		if (S_N5 == 0) GameObject.Find ("stars_N5").renderer.material = S0;
		if (S_N5 == 1) GameObject.Find ("stars_N5").renderer.material = S1;
		if (S_N5 == 2) GameObject.Find ("stars_N5").renderer.material = S2;
		if (S_N5 == 3) GameObject.Find ("stars_N5").renderer.material = S3;
		
		if (S_N6 == 0) GameObject.Find ("stars_N6").renderer.material = S0;
		if (S_N6 == 1) GameObject.Find ("stars_N6").renderer.material = S1;
		if (S_N6 == 2) GameObject.Find ("stars_N6").renderer.material = S2;
		if (S_N6 == 3) GameObject.Find ("stars_N6").renderer.material = S3;
		
		if (S_N7 == 0) GameObject.Find ("stars_N7").renderer.material = S0;
		if (S_N7 == 1) GameObject.Find ("stars_N7").renderer.material = S1;
		if (S_N7 == 2) GameObject.Find ("stars_N7").renderer.material = S2;
		if (S_N7 == 3) GameObject.Find ("stars_N7").renderer.material = S3;
		
		if (S_N8 == 0) GameObject.Find ("stars_N8").renderer.material = S0;
		if (S_N8 == 1) GameObject.Find ("stars_N8").renderer.material = S1;
		if (S_N8 == 2) GameObject.Find ("stars_N8").renderer.material = S2;
		if (S_N8 == 3) GameObject.Find ("stars_N8").renderer.material = S3;
		
		if (S_N9 == 0) GameObject.Find ("stars_N9").renderer.material = S0;
		if (S_N9 == 1) GameObject.Find ("stars_N9").renderer.material = S1;
		if (S_N9 == 2) GameObject.Find ("stars_N9").renderer.material = S2;
		if (S_N9 == 3) GameObject.Find ("stars_N9").renderer.material = S3;
		
		// N10 is the last level handled. Adding a level means adding a key read, a flag field with
		// its load, a lock check and a four-way material block, all using the same suffix.
		if (S_N10 == 0) GameObject.Find ("stars_N10").renderer.material = S0;
		if (S_N10 == 1) GameObject.Find ("stars_N10").renderer.material = S1;
		if (S_N10 == 2) GameObject.Find ("stars_N10").renderer.material = S2;
		if (S_N10 == 3) GameObject.Find ("stars_N10").renderer.material = S3;
	}
}
