using UnityEngine;
 
public class ExampleClass : MonoBehaviour {
     public Texture btnTexture; // Import a button image here
 
     /// <summary>
     /// OnGUI can run several times per frame; GUI.Button returns true only on the call that
     /// handles the click.
     /// </summary>
     void OnGUI() {
         // Make a button with an image button
         if(GUI.Button(new Rect(10, 10, 50, 50), btnTexture)) {
             Debug.Log("Clicked the button with an image");
         }
 
         // Make a button with some text just like normal
         if(GUI.Button(new Rect(10, 70, 50, 30), "Click")) {
             Debug.Log("Clicked the button with text");
         }
     }
 }
