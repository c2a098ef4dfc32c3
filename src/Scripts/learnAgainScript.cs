using UnityEngine;

public class learnAgainScript : MonoBehaviour {
	
	public Texture startSplash;
	float btnWidth = 0.4f;
	float btnHeight = 0.1f;
	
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
		
		// The splash fills the top half. Its x offset divides by 1.8, not 2.
		GUI.DrawTexture (new Rect(Screen.width/2-Screen.width*btnWidth*1.4f/1.8f, 0, Screen.width*btnWidth*1.4f, Screen.height/2), startSplash);
		// The buttons stack below the splash, each one button height plus 1% of the screen height
		// lower than the last.
		if (GUI.Button(new Rect(Screen.width/2-Screen.width*btnWidth/1.7f, Screen.height/2, Screen.width*btnWidth , Screen.height*btnHeight), "Learn Again", customButton)) {
			Application.LoadLevel (1);
		}
		

		if (GUI.Button(new Rect(Screen.width/2-Screen.width*btnWidth/1.7f, Screen.height/2+ Screen.height*btnHeight+Screen.height*0.01f, Screen.width*btnWidth , Screen.height*btnHeight), "Menu", customButton)) {
			Application.LoadLevel (0);
		}
	}
}
