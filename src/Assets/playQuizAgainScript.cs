/*
 * Draws an end screen on each OnGUI pass: the splash texture over the top half, then two stacked
 * buttons that load scene index 2 to play again or scene index 0 for the menu.
 */
using UnityEngine;

public class playQuizAgainScript : MonoBehaviour {
	
	private float btnWidth = 0.4f;
	private float btnHeight = 0.1f;
	public Texture startSplash;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnGUI () {
		GUIStyle style = new GUIStyle(GUI.skin.button);
		style.fontSize = 24;
		
		GUI.DrawTexture(new Rect (Screen.width/2 - Screen.width*btnWidth*1.4f/1.8f, 0, Screen.width*btnWidth*1.4f, Screen.height/2), startSplash);
		
		if (GUI.Button( new Rect (Screen.width/2 - Screen.width*btnWidth/1.7f, Screen.height/2, Screen.width*btnWidth, Screen.height*btnHeight), "Play Again!", style)) {
			Application.LoadLevel(2);
		}
		
		// Placed one button height plus one percent of the screen height below the first button,
		// which leaves a small gap between them.
		if (GUI.Button( new Rect (Screen.width/2 - Screen.width*btnWidth/1.7f, Screen.height/2 + Screen.height*btnHeight + Screen.height*0.01f, Screen.width*btnWidth, Screen.height*btnHeight), "Menu", style)) {
			Application.LoadLevel(0);
		}
	}
}
