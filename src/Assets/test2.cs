/*
 * Runs a picture-and-sound pager that labels each picture with its column number. Start loads
 * numbered pairs from Resources into Question objects, computes the four-column layout and calls
 * NextImages. After that, NextImages and OnGUI share state only through each Question's active and
 * used flags. The arrow shows the next up to four unshown items and wraps to the start once all
 * have been shown, and Menu loads scene index 0.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

public class test2 : MonoBehaviour {
	private int numberOfButtons = 4;
	
	Texture arrow;
	float btnWidth1 = 0.2f;
	float btnHeight1 =0.1f;
	
	public int maxNumOfImages;
	
	private int selection; 
	
	bool[] buttonActive; 
		
	Texture [] btnTexture;
	
	Texture btnTexture1; 
	AudioClip audio1;
	
	Texture btnTexture2;
	AudioClip audio2;
	
	Texture btnTexture3; 
	AudioClip audio3;
	
	Texture btnTexture4;
	AudioClip audio4;
	
	Texture btnTexture5;
	AudioClip audio5;
	
	Texture btnTexture6;
	AudioClip audio6;
	
	Texture btnTexture7;
	AudioClip audio7;
	
	Texture btnTexture8;
	AudioClip audio8;
	
	int [] arrayInt;
	
	bool workDoneFlag = false; 
	
	
	private List<Question> ImagesAudio = new List<Question>();
	private bool[] used; 
	private bool[] active; 
	
	
	
	
	private string [] imageNameCreator; 
	private string [] audioNameCreator;
	
	float screenWidth;
	float screenHeight;
	float btnWidth;
	float btnHeight;
	float btnDistanceLeft;
	float btnDistanceRight;
	float btnDistanceTop;
	
	public class Question
	{
		public Question(Texture texture, AudioClip audioClip, int id)
		{
			mytexture = texture;
			myaudioClip = audioClip;
			myid = id ;
			active = false; 
			used = false;
		}
		
	
		public Texture mytexture { get; set; }
		public AudioClip myaudioClip { get; set; }
		public bool active { get; set; }
		public bool used { get; set; }
		public int myid {get; set; }
		
	}
		
	// Use this for initialization
	void Start () {
		// Ids with a missing picture or sound are skipped.
		for (int i =1; i<maxNumOfImages+1; i++){
			
			if((Resources.Load("pictures/image"+i) != null) && (Resources.Load("sounds/sound"+i) != null)){
				Texture texture1 = Resources.Load("pictures/image"+i) as Texture;
				AudioClip audioClip1 = Resources.Load("sounds/sound"+i) as AudioClip;

				
				ImagesAudio.Add(new Question(texture1, audioClip1, i));
			}
		}
		
		buttonActive = new bool [ImagesAudio.Count];
		for(int i=0; i<ImagesAudio.Count; i++){
			buttonActive[i] = false; 
		}
		used = new bool [ImagesAudio.Count];
		active = new bool [ImagesAudio.Count];
		
		/* four buttons side by side, their numbers under them, above the arrow and Menu */
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		btnWidth = screenWidth*0.2f;
		btnHeight = screenWidth*0.2f;
		// Five equal gaps share the width that four 20%-wide buttons leave; at 500 px wide that
		// gives 100 px buttons and 20 px gaps.
		btnDistanceLeft = (screenWidth - numberOfButtons*btnWidth)/(numberOfButtons+1);
		btnDistanceRight = btnDistanceLeft;
		btnDistanceTop = screenHeight*0.05f;
		
		NextImages(); 
	}
	
	// Update is called once per frame
	
	void Update () {
		
	}
	
	void OnGUI () {
		GUIStyle style = new GUIStyle(GUI.skin.button);
		style.fontSize = 24;
		int columns = 0; 
		
		foreach (Question imageaudio in ImagesAudio){
			if(imageaudio.active && !imageaudio.used)
			{
				// columns keeps counting past four, but only the first four active, unused items
				// are drawn.
				if(columns<numberOfButtons)
				{
					// For column 2 at 500 px wide: 2*100 + 2*20 + 20 = 260.
					float corner = btnWidth*columns + btnDistanceLeft*columns + btnDistanceLeft;
			
					if(GUI.Button(new Rect(corner, btnDistanceTop, Screen.width*0.2f, Screen.width*0.2f), imageaudio.mytexture)) {
						audio.Stop();
						audio.clip=imageaudio.myaudioClip; 
						audio.Play(); 
					}
					// The label is the zero-based column, so a page reads 0 to 3, or fewer on a
					// short last page; clicking it does nothing.
					GUI.Button(new Rect(corner, btnDistanceTop + btnHeight, Screen.width*0.2f, Screen.height*0.1f), columns.ToString());
				}
				columns++; 
			}
		}
		
		// Centred horizontally and spanning 80% to 90% of the screen height; a click retires the
		// shown page and activates the next.
		if(GUI.Button(new Rect(Screen.width/2 - Screen.width*btnWidth1/2, Screen.height - Screen.height*btnHeight1 - Screen.height*0.1f , Screen.width*btnWidth1, Screen.height*btnHeight1), arrow)) {
			NextImages(); 
		}
		if(GUI.Button(new Rect(Screen.width - btnDistanceRight - Screen.width*btnWidth1, Screen.height - Screen.height*btnHeight1 - Screen.height*0.1f , Screen.width*btnWidth1, Screen.height*btnHeight1), "Menu", style)) {
			Application.LoadLevel(0);
		}
		
		
		
	}
	
	void NextImages () {
		
		audio.Stop();
		// Mark the page being left as used.
		foreach (Question imageaudio in ImagesAudio){
			if(imageaudio.active && !imageaudio.used)
			{
				imageaudio.used = true;
			}
		}
	
		int trueActive = 0; 
		
		// Activate up to four fresh items in list order.
		foreach (Question imageaudio in ImagesAudio)
		{
			if(!imageaudio.active && !imageaudio.used){
				imageaudio.active = true; 
				
				trueActive++; 
				if(trueActive >= numberOfButtons)
				break;
			}
		}
		
			
		// Nothing fresh means the cycle is complete, so all flags are reset and the first four are
		// taken again; 5 items page as 1-4, 5, then 1-4.
		if(trueActive==0)
		{

			foreach(Question imageaudio in ImagesAudio){
				imageaudio.active = false;
				imageaudio.used = false;
		
			}
			foreach(Question imageaudio in ImagesAudio){
				if(!imageaudio.active && !imageaudio.used){
					imageaudio.active = true;
					trueActive++; 
					if(trueActive >= numberOfButtons)
					break;
				}
			}
			
		}
	}
	
}
