/*
 * Draws two buttons in the bottom third of the screen. The left one resumes at the level stored
 * under savedLevel. The right one erases all saved preferences and loads the playground scene.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	Texture blankGfx;
	
	void OnGUI () {
		
		// Integer division sets the rectangle: on a 1920 by 1080 screen this button spans x 0 to
		// 640 and y 720 to 1080, the bottom-left third.
		if(GUI.Button(new Rect(0, Screen.height/3*2, Screen.width/3, Screen.height/3), blankGfx, string.Empty)) {

			
			// savedLevel, which LevelExit writes, maps straight to a scene name, so 7 loads Level
			// 7. A missing key reads as 0, and any value other than the whole numbers 1 to 30
			// matches no branch, so the press does nothing.
			if (PlayerPrefs.GetFloat("savedLevel") == 1){Application.LoadLevel("Level 1");}
			if (PlayerPrefs.GetFloat("savedLevel") == 2){Application.LoadLevel("Level 2");}
			if (PlayerPrefs.GetFloat("savedLevel") == 3){Application.LoadLevel("Level 3");}
			if (PlayerPrefs.GetFloat("savedLevel") == 4){Application.LoadLevel("Level 4");}
			if (PlayerPrefs.GetFloat("savedLevel") == 5){Application.LoadLevel("Level 5");}
			if (PlayerPrefs.GetFloat("savedLevel") == 6){Application.LoadLevel("Level 6");}
			if (PlayerPrefs.GetFloat("savedLevel") == 7){Application.LoadLevel("Level 7");}
			if (PlayerPrefs.GetFloat("savedLevel") == 8){Application.LoadLevel("Level 8");}
			if (PlayerPrefs.GetFloat("savedLevel") == 9){Application.LoadLevel("Level 9");}
			if (PlayerPrefs.GetFloat("savedLevel") == 10){Application.LoadLevel("Level 10");}
			if (PlayerPrefs.GetFloat("savedLevel") == 11){Application.LoadLevel("Level 11");}
			if (PlayerPrefs.GetFloat("savedLevel") == 12){Application.LoadLevel("Level 12");}
			if (PlayerPrefs.GetFloat("savedLevel") == 13){Application.LoadLevel("Level 13");}
			if (PlayerPrefs.GetFloat("savedLevel") == 14){Application.LoadLevel("Level 14");}
			if (PlayerPrefs.GetFloat("savedLevel") == 15){Application.LoadLevel("Level 15");}
			if (PlayerPrefs.GetFloat("savedLevel") == 16){Application.LoadLevel("Level 16");}
			if (PlayerPrefs.GetFloat("savedLevel") == 17){Application.LoadLevel("Level 17");}
			if (PlayerPrefs.GetFloat("savedLevel") == 18){Application.LoadLevel("Level 18");}
			if (PlayerPrefs.GetFloat("savedLevel") == 19){Application.LoadLevel("Level 19");}
			if (PlayerPrefs.GetFloat("savedLevel") == 20){Application.LoadLevel("Level 20");}
			if (PlayerPrefs.GetFloat("savedLevel") == 21){Application.LoadLevel("Level 21");}
			if (PlayerPrefs.GetFloat("savedLevel") == 22){Application.LoadLevel("Level 22");}
			if (PlayerPrefs.GetFloat("savedLevel") == 23){Application.LoadLevel("Level 23");}
			if (PlayerPrefs.GetFloat("savedLevel") == 24){Application.LoadLevel("Level 24");}
			if (PlayerPrefs.GetFloat("savedLevel") == 25){Application.LoadLevel("Level 25");}
			if (PlayerPrefs.GetFloat("savedLevel") == 26){Application.LoadLevel("Level 26");}
			if (PlayerPrefs.GetFloat("savedLevel") == 27){Application.LoadLevel("Level 27");}
			if (PlayerPrefs.GetFloat("savedLevel") == 28){Application.LoadLevel("Level 28");}
			if (PlayerPrefs.GetFloat("savedLevel") == 29){Application.LoadLevel("Level 29");}
			if (PlayerPrefs.GetFloat("savedLevel") == 30){Application.LoadLevel("Level 30");}
		}

		// Bottom-right third, x 1280 to 1920 on the same screen. DeleteAll clears every
		// PlayerPrefs key, savedLevel included, so the left button does nothing until a LevelExit
		// saves a level again.
		if(GUI.Button(new Rect(Screen.width/3*2, Screen.height/3*2, Screen.width/3, Screen.height/3), blankGfx, string.Empty)) {
			PlayerPrefs.DeleteAll();
			Application.LoadLevel("playground");
		}
	}
}
