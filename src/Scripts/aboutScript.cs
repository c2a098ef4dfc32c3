/*
 * Draws the about screen: each OnGUI pass builds a 24-point button style and a 25-point blue label
 * style, draws a fixed block of credit text, and draws a Menu button that loads scene 0. The
 * coroutine waits the given number of seconds and then loads scene 1.
 */
using UnityEngine;
using System.Collections;

public class aboutScript : MonoBehaviour {
	public Texture startSplash;
	private bool timerIsRunning = false;
	float screenWidth;
	float screenHeight;
	float btnDistanceLeft;
	float btnDistanceRight;
	float btnDistanceTop;

	float btnWidth = 0.4f;
	float btnHeight = 0.1f;
	
	public Font font;

	float btnWidth1 = 0.2f;
	float btnHeight1 = 0.1f;

	GUIStyle guiStyle;
	public GUISkin myGuiSkin; 

	/* Method called when the game starts execution */
	void Start () {
	}

	/*
	 * Update is called once per frame
	 */
	void Update () {
	}

	/* 
	 * this method paints all buttons and text
	 */
	void OnGUI () {
	
		GUIStyle customButton = new GUIStyle(GUI.skin.button);
		customButton.fontSize = 24;
		
		GUIStyle theLabel = new GUIStyle (GUI.skin.label);
		theLabel.fontSize = 25;
		theLabel.normal.textColor = Color.blue;
		
		string credits = "Designed & Developed by\nJohn Sample\nEmail: contact@example.example\n\nLaboratory teaching personnel\nDepartment of Example Studies\nSchool of Example Sciences\nExample University\nExample City, Example Country\n";
			// The label's left edge is 0.325 of the screen width and its top is 0.2 of the height,
			// so on a 1000-wide screen it spans 325 to 825 and is 300 tall.
			GUI.Label(new Rect(Screen.width/2 - Screen.width*0.35f/2, Screen.height*0.2f, Screen.width*0.5f, Screen.width*0.3f), credits, theLabel);
			
			// Bottom-right, 2% of the width from the edge: on a 1000 by 800 screen it sits at 780,
			// 640 and is 200 by 80.
			if (GUI.Button(new Rect(Screen.width-Screen.width*btnWidth1 - Screen.width*0.02f, Screen.height-Screen.height*btnHeight1*2, Screen.width*btnWidth1 , Screen.height*btnHeight1), "Menu", customButton)) {
				Application.LoadLevel(0);
			}
	}
	
	/* Coroutine to pass to the next screen */
	IEnumerator timerRoutine(float delay) {
		timerIsRunning = true;
		
		yield return new WaitForSeconds(delay);
		timerIsRunning = false;
		Application.LoadLevel (1);
	}
}
