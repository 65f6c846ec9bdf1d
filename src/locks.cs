/*
 * Records in PlayerPrefs that the current scene has been loaded, by setting the key "L_" plus the
 * scene name to 1 when this component starts. Because PlayerPrefs persists across scene loads, a
 * key written here is seen the next time level_cycle starts. level_cycle reads three of these keys
 * (L_Y1, L_G1, L_N1) to choose between normal and alternate materials for themes 3, 4 and 5.
 */
using UnityEngine;

public class locks : MonoBehaviour {
/// <summary>
/// Overwritten in Start with the loaded scene's name, so any value set in the inspector is
/// replaced.
/// </summary>
public string level;

	public void Start () {

		// Application.loadedLevelName is the name of the scene currently loaded, so the key
		// written depends on which scene this component sits in.
		level = Application.loadedLevelName;
		// Each case writes value 1 under "L_" plus the matched name. A scene name not listed
		// matches no case and writes nothing, and reloading a scene rewrites the same 1, so
		// repeats are harmless.
		switch (level) {
			// The 100 cases cover ten letter prefixes (C, Y, B, W, J, G, N, D, P and O), each with
			// numbers 1 to 10.
			case "C1":
			PlayerPrefs.SetInt("L_C1",1);
			break;
			
			case "C2":
			PlayerPrefs.SetInt("L_C2",1);
			break;
			
			case "C3":
			PlayerPrefs.SetInt("L_C3",1);
			break;
			
			case "C4":
			PlayerPrefs.SetInt("L_C4",1);
			break;
			
			case "C5":
			PlayerPrefs.SetInt("L_C5",1);
			break;
			
			case "C6":
			PlayerPrefs.SetInt("L_C6",1);
			break;
			
			case "C7":
			PlayerPrefs.SetInt("L_C7",1);
			break;
			
			case "C8":
			PlayerPrefs.SetInt("L_C8",1);
			break;
			
			case "C9":
			PlayerPrefs.SetInt("L_C9",1);
			break;
			
			case "C10":
			PlayerPrefs.SetInt("L_C10",1);
			break;
			
			// L_Y1, written when scene Y1 loads, is the key level_cycle checks to decide whether
			// theme 3 gets mat3 and candytextbw.
			case "Y1":
			PlayerPrefs.SetInt("L_Y1",1);
			break;
			
			case "Y2":
			PlayerPrefs.SetInt("L_Y2",1);
			break;
			
			case "Y3":
			PlayerPrefs.SetInt("L_Y3",1);
			break;
			
			case "Y4":
			PlayerPrefs.SetInt("L_Y4",1);
			break;
			
			case "Y5":
			PlayerPrefs.SetInt("L_Y5",1);
			break;
			
			case "Y6":
			PlayerPrefs.SetInt("L_Y6",1);
			break;
			
			case "Y7":
			PlayerPrefs.SetInt("L_Y7",1);
			break;
			
			case "Y8":
			PlayerPrefs.SetInt("L_Y8",1);
			break;
			
			case "Y9":
			PlayerPrefs.SetInt("L_Y9",1);
			break;
			
			case "Y10":
			PlayerPrefs.SetInt("L_Y10",1);
			break;
			
			case "B1":
			PlayerPrefs.SetInt("L_B1",1);
			break;
			
			case "B2":
			PlayerPrefs.SetInt("L_B2",1);
			break;
			
			case "B3":
			PlayerPrefs.SetInt("L_B3",1);
			break;
			
			case "B4":
			PlayerPrefs.SetInt("L_B4",1);
			break;
			
			case "B5":
			PlayerPrefs.SetInt("L_B5",1);
			break;
			
			case "B6":
			PlayerPrefs.SetInt("L_B6",1);
			break;
			
			case "B7":
			PlayerPrefs.SetInt("L_B7",1);
			break;
			
			case "B8":
			PlayerPrefs.SetInt("L_B8",1);
			break;
			
			case "B9":
			PlayerPrefs.SetInt("L_B9",1);
			break;
			
			case "B10":
			PlayerPrefs.SetInt("L_B10",1);
			break;
			
			case "W1":
			PlayerPrefs.SetInt("L_W1",1);
			break;
			
			case "W2":
			PlayerPrefs.SetInt("L_W2",1);
			break;
			
			case "W3":
			PlayerPrefs.SetInt("L_W3",1);
			break;
			
			case "W4":
			PlayerPrefs.SetInt("L_W4",1);
			break;
			
			case "W5":
			PlayerPrefs.SetInt("L_W5",1);
			break;

			case "W6":
			PlayerPrefs.SetInt("L_W6",1);
			break;
			
			case "W7":
			PlayerPrefs.SetInt("L_W7",1);
			break;
			
			case "W8":
			PlayerPrefs.SetInt("L_W8",1);
			break;
			
			case "W9":
			PlayerPrefs.SetInt("L_W9",1);
			break;
			
			case "W10":
			PlayerPrefs.SetInt("L_W10",1);
			break;
			
			case "J1":
			PlayerPrefs.SetInt("L_J1",1);
			break;
			
			case "J2":
			PlayerPrefs.SetInt("L_J2",1);
			break;

			case "J3":
			PlayerPrefs.SetInt("L_J3",1);
			break;
			
			case "J4":
			PlayerPrefs.SetInt("L_J4",1);
			break;
			
			case "J5":
			PlayerPrefs.SetInt("L_J5",1);
			break;
			
			case "J6":
			PlayerPrefs.SetInt("L_J6",1);
			break;
			
			case "J7":
			PlayerPrefs.SetInt("L_J7",1);
			break;
			
			case "J8":
			PlayerPrefs.SetInt("L_J8",1);
			break;
			
			case "J9":
			PlayerPrefs.SetInt("L_J9",1);
			break;
			
			case "J10":
			PlayerPrefs.SetInt("L_J10",1);
			break;
			
			// L_G1, written here, is the key level_cycle checks for theme 4 and the garage_title
			// material.
			case "G1":
			PlayerPrefs.SetInt("L_G1",1);
			break;
			
			case "G2":
			PlayerPrefs.SetInt("L_G2",1);
			break;
			
			case "G3":
			PlayerPrefs.SetInt("L_G3",1);
			break;
			
			case "G4":
			PlayerPrefs.SetInt("L_G4",1);
			break;
			
			case "G5":
			PlayerPrefs.SetInt("L_G5",1);
			break;
			
			case "G6":
			PlayerPrefs.SetInt("L_G6",1);
			break;
			
			case "G7":
			PlayerPrefs.SetInt("L_G7",1);
			break;
			
			case "G8":
			PlayerPrefs.SetInt("L_G8",1);
			break;
			
			case "G9":
			PlayerPrefs.SetInt("L_G9",1);
			break;
			
			case "G10":
			PlayerPrefs.SetInt("L_G10",1);
			break;
			
			// L_N1, written here, is the key level_cycle checks for theme 5 and the music_title
			// material.
			case "N1":
			PlayerPrefs.SetInt("L_N1",1);
			break;
			
			case "N2":
			PlayerPrefs.SetInt("L_N2",1);
			break;
			
			case "N3":
			PlayerPrefs.SetInt("L_N3",1);
			break;
			
			case "N4":
			PlayerPrefs.SetInt("L_N4",1);
			break;
			
			case "N5":
			PlayerPrefs.SetInt("L_N5",1);
			break;
			
			case "N6":
			PlayerPrefs.SetInt("L_N6",1);
			break;
			
			case "N7":
			PlayerPrefs.SetInt("L_N7",1);
			break;
			
			case "N8":
			PlayerPrefs.SetInt("L_N8",1);
			break;
			
			case "N9":
			PlayerPrefs.SetInt("L_N9",1);
			break;

			case "N10":
			PlayerPrefs.SetInt("L_N10",1);
			break;
			
			case "D1":
			PlayerPrefs.SetInt("L_D1",1);
			break;
			
			case "D2":
			PlayerPrefs.SetInt("L_D2",1);
			break;
			
			case "D3":
			PlayerPrefs.SetInt("L_D3",1);
			break;
			
			case "D4":
			PlayerPrefs.SetInt("L_D4",1);
			break;
			
			case "D5":
			PlayerPrefs.SetInt("L_D5",1);
			break;
			
			case "D6":
			PlayerPrefs.SetInt("L_D6",1);
			break;
			
			case "D7":
			PlayerPrefs.SetInt("L_D7",1);
			break;
			
			case "D8":
			PlayerPrefs.SetInt("L_D8",1);
			break;
			
			case "D9":
			PlayerPrefs.SetInt("L_D9",1);
			break;
			
			case "D10":
			PlayerPrefs.SetInt("L_D10",1);
			break;
			
			case "P1":
			PlayerPrefs.SetInt("L_P1",1);
			break;
			
			case "P2":
			PlayerPrefs.SetInt("L_P2",1);
			break;
			
			case "P3":
			PlayerPrefs.SetInt("L_P3",1);
			break;
			
			case "P4":
			PlayerPrefs.SetInt("L_P4",1);
			break;
			
			case "P5":
			PlayerPrefs.SetInt("L_P5",1);
			break;
			
			case "P6":
			PlayerPrefs.SetInt("L_P6",1);
			break;
			
			case "P7":
			PlayerPrefs.SetInt("L_P7",1);
			break;
			
			case "P8":
			PlayerPrefs.SetInt("L_P8",1);
			break;
			
			case "P9":
			PlayerPrefs.SetInt("L_P9",1);
			break;
			
			case "P10":
			PlayerPrefs.SetInt("L_P10",1);
			break;
			
			case "O1":
			PlayerPrefs.SetInt("L_O1",1);
			break;
			
			case "O2":
			PlayerPrefs.SetInt("L_O2",1);
			break;
			
			case "O3":
			PlayerPrefs.SetInt("L_O3",1);
			break;
			
			case "O4":
			PlayerPrefs.SetInt("L_O4",1);
			break;
			
			case "O5":
			PlayerPrefs.SetInt("L_O5",1);
			break;
			
			case "O6":
			PlayerPrefs.SetInt("L_O6",1);
			break;
			
			case "O7":
			PlayerPrefs.SetInt("L_O7",1);
			break;
			
			case "O8":
			PlayerPrefs.SetInt("L_O8",1);
			break;
			
			case "O9":
			PlayerPrefs.SetInt("L_O9",1);
			break;
			
			case "O10":
			PlayerPrefs.SetInt("L_O10",1);
			break;
		}
	}
}
