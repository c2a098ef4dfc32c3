/*
 * Shows a full-screen splash with a Play button that loads scene index 1, while a one-second
 * coroutine started from Update loads the scene named "start".
 */
using UnityEngine;
using System.Collections;

public class splashScreenScript : MonoBehaviour {
	
	private bool timerIsRunning; 
	public Texture splash;
	private float btnWidth = 0.8f; 
	private float btnHeight = 0.2f;
	
	// Use this for initialization
	void Start () {
		timerIsRunning = false;
	}
	
	// Update is called once per frame
	void Update () {
		// timerRoutine sets the flag as its first step, so only one timer waits at a time instead
		// of a new one starting every frame.
		if (!timerIsRunning)
			StartCoroutine(timerRoutine(1f));
	}
	
	void OnGUI () {

		GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), splash, ScaleMode.ScaleToFit);
		
		if (GUI.Button( new Rect (Screen.width/2 - Screen.width*btnWidth/1.7f, Screen.height/2 + Screen.height*btnHeight + Screen.height*0.01f, Screen.width*btnWidth, Screen.height*btnHeight), "Play!")) {
			Application.LoadLevel(1);
		}
	}
	
	IEnumerator timerRoutine(float delay) {
        timerIsRunning = true; 
        yield return new WaitForSeconds(delay);
        Application.LoadLevel("start");
		timerIsRunning = false;
    }
}
