/*
 * Draws the main menu: a splash picture across the top half and five stacked buttons. Each button
 * plays a click sound through the attached audio source and, if that source reports playing, loads
 * a scene or quits. Start loads the click clip once from Resources. The coroutine waits the given
 * number of seconds and then loads scene 1.
 */
using UnityEngine;
using System.Collections;

public class lunch : MonoBehaviour {

	private AudioClip click;
	private bool timerIsRunning = false;

	public Texture startSplash;
	public Font font;
	float btnWidth = 0.4f;
	float btnHeight = 0.08f;
	
	GUIStyle guiStyle;
	public GUISkin myGuiSkin; 
	
	/* Method called when the game starts execution */
	void Start () {
		click = Resources.Load("audio/clicl") as AudioClip;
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

		GUI.DrawTexture (new Rect(Screen.width/2-Screen.width*btnWidth*1.4f/1.8f, 0, Screen.width*btnWidth*1.4f, Screen.height/2), startSplash);
		// All buttons share a left edge at half the width minus 0.4/1.7 of it, which is about 265
		// on a 1000-wide screen.
		if (GUI.Button(new Rect(Screen.width/2-Screen.width*btnWidth/1.7f, Screen.height/2, Screen.width*btnWidth , Screen.height*btnHeight), "Learn!", customButton)) {
			audio.Stop();
			audio.clip = click;
			audio.Play();
			// The scene change runs only when isPlaying is true right after Play.
			if (audio.isPlaying) {
				Application.LoadLevel(1);
			}
		}	

		if (GUI.Button(new Rect(Screen.width/2-Screen.width*btnWidth/1.7f, Screen.height/2+ Screen.height*btnHeight+Screen.height*0.01f, Screen.width*btnWidth , Screen.height*btnHeight), "Play!", customButton)) {
			audio.Stop();
			audio.clip = click;
			audio.Play();
			if (audio.isPlaying) {
				Application.LoadLevel(2);
			}
		}

		if (GUI.Button(new Rect(Screen.width/2-Screen.width*btnWidth/1.7f, Screen.height/2+ 2*Screen.height*btnHeight+2*Screen.height*0.01f, Screen.width*btnWidth , Screen.height*btnHeight), "All the Animals", customButton)) {
			audio.Stop();
			audio.clip = click;
			audio.Play();
			if (audio.isPlaying) {
				Application.LoadLevel(5);
			}
		}
			
		// Quit is drawn fourth but placed in slot 4, below About. With a screen height of 1000
		// each slot adds 90, so the slots sit at 500, 590, 680, 770 and 860.
		if (GUI.Button(new Rect(Screen.width/2-Screen.width*btnWidth/1.7f, Screen.height/2+4*Screen.height*btnHeight+4*Screen.height*0.01f, Screen.width*btnWidth , Screen.height*btnHeight), "Quit", customButton)) {
			audio.Stop();
			audio.clip = click;
			audio.Play();
			if (audio.isPlaying) {
				Application.Quit();
			}
		}
		
		if (GUI.Button(new Rect(Screen.width/2-Screen.width*btnWidth/1.7f, Screen.height/2+ 3*Screen.height*btnHeight+3*Screen.height*0.01f, Screen.width*btnWidth , Screen.height*btnHeight), "About", customButton)) {
			audio.Stop();
			audio.clip = click;
			audio.Play();
			if (audio.isPlaying) {
				Application.LoadLevel(6);
			}
		}
	}
	
	/* Coroutine to pass to the next screen, if needed */
	IEnumerator timerRoutine(float delay) {
		timerIsRunning = true;
		
		yield return new WaitForSeconds(delay);
		timerIsRunning = false;
		Application.LoadLevel (1);
	}
}
