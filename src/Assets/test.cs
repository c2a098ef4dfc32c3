/*
 * Runs a picture-and-sound pager. Start loads numbered image and sound pairs from Resources into
 * Question objects, takes their credits from a text asset, computes a four-column layout and calls
 * NextImages. NextImages and OnGUI share state only through each Question's active and used flags:
 * NextImages picks the next page of up to four, and OnGUI draws each active, unused item as a
 * button that plays its clip, with its credits underneath. When every item has been shown, the
 * flags reset and paging starts over.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

public class test : MonoBehaviour {
	private int numberOfButtons = 4;
	
	Texture arrow;
	float btnWidth1 = 0.2f;
	float btnHeight1 =0.1f;
	
	public int maxNumOfImages;
	
	private int selection; 
		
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
	
	protected string text =" ";
	
	protected System.IO.FileInfo theSourceFile = null;
    protected System.IO.StreamReader reader = null;
	string str;
	
	int [] arrayInt;
	
	bool workDoneFlag = false; 
	
	/// <summary>
	/// In C# the remainder of a negative odd number is -1, so odd is tested as not even.
	/// </summary>
	public static bool IsOdd(int value) 
	{
	    return !(value % 2 == 0);
	}
	
	public static bool IsEven(int value) 
	{
	    return value % 2 == 0;
	}
	
	
	private List<Question> ImagesAudio = new List<Question>();
	
	
	string [] imageNameCreator; 
	string [] audioNameCreator;
	string [] imageAudioCreators;
	
	float screenWidth;
	float screenHeight;
	float btnWidth;
	float btnHeight;
	float btnDistanceLeft;
	float btnDistanceRight;
	float btnDistanceTop;

	public TextAsset courtesy;
	
	/// <summary>
	/// One picture with its sound and credits; active marks it as picked for a page, and used marks
	/// it as shown on an earlier page.
	/// </summary>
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
		public Question(Texture texture, AudioClip audioClip, int id, string imageCreator, string imageInternetSource, string audioCreator, string audioInternetSource)
		{
			mytexture = texture;
			myaudioClip = audioClip;
			myid = id ;
			active = false; 
			used = false;
			myaudioCreator = audioCreator;
			myaudioInternetSource = audioInternetSource;
			myimageCreator = imageCreator;
			myimageInternetSource = imageInternetSource;
		}
		public Question(Texture texture, AudioClip audioClip, int id, string imageCreator, string audioCreator)
		{
			mytexture = texture;
			myaudioClip = audioClip;
			myid = id ;
			active = false; 
			used = false;
			myaudioCreator = audioCreator;
			myimageCreator = imageCreator;
		}
		
		
		public Texture mytexture { get; set; }
		public AudioClip myaudioClip { get; set; }
		public bool active { get; set; }
		public bool used { get; set; }
		public int myid {get; set; }
		
		//info
		public string myaudioCreator { get; set; }
		public string myaudioInternetSource { get; set;}
		
		public string myimageCreator {get; set; }
		public string myimageInternetSource {get; set;}
		
	}
	
	// Use this for initialization
	void Start () {
		
		/* the credits alternate: picture creator, then sound creator, one pair per animal */
		string [] lines = courtesy.text.Split('\n');
		// Each array gets one entry per pair of lines, so an unpaired last line is not read: 9
		// lines give 4 entries.
		imageNameCreator = new string [lines.Length/2];
		audioNameCreator = new string [lines.Length/2];
		for (int i =0; i<imageNameCreator.Length*2; i++){
			if(IsEven(i))
				imageNameCreator[i/2] = lines[i];
			if(IsOdd(i))
				audioNameCreator[i/2] = lines[i];
		}
		
		// Ids 1 to maxNumOfImages are tried, and an id is skipped when its picture or its sound is
		// missing, so the ids in the list can have gaps.
		for (int i =1; i<maxNumOfImages+1; i++){
			
			if((Resources.Load("pictures/image"+i) != null) && (Resources.Load("sounds/sound"+i) != null)){
				Texture texture1 = Resources.Load("pictures/image"+i) as Texture;
				AudioClip audioClip1 = Resources.Load("sounds/sound"+i) as AudioClip;

				
				// Credits are picked by id, not by list position: id 3 takes the text lines at
				// index 4 and 5 even if id 2 was skipped.
				ImagesAudio.Add(new Question(texture1, audioClip1, i, imageNameCreator[i-1], audioNameCreator[i-1]));
			}
		}
		
		arrow = Resources.Load("arrow") as Texture;
		
		/* four buttons side by side, the credits under them, above the arrow and Menu */
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		btnWidth = screenWidth*0.2f;
		btnHeight = screenWidth*0.2f;
		// Four buttons each take 20% of the width, and the rest is split into five equal gaps; at
		// 1000 px wide the buttons are 200 px and each gap is 40 px.
		btnDistanceLeft = (screenWidth - numberOfButtons*btnWidth)/(numberOfButtons+1);
		btnDistanceRight = btnDistanceLeft;
		btnDistanceTop = screenHeight*0.05f;
		
		NextImages(); 
	}
	
	// Update is called once per frame
	
	void Update () {
		
	}
	
	void NextImages () {
		
		audio.Stop();
		// Retire the page being left, so the search below skips its items.
		foreach (Question imageaudio in ImagesAudio){
			if(imageaudio.active && !imageaudio.used)
			{
				imageaudio.used = true;
			}
		}
	
		int trueActive = 0; 
		
		foreach (Question imageaudio in ImagesAudio)
		{
			if(!imageaudio.active && !imageaudio.used){
				imageaudio.active = true; 
				
				trueActive++; 
				if(trueActive >= numberOfButtons)
				break;
			}
		}
		
			
		// No fresh item means all were shown, so every flag is cleared and the first four are
		// picked again; with 6 items the pages go 1-4, 5-6, then 1-4.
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
	
	void OnGUI () {
		GUIStyle style = new GUIStyle(GUI.skin.button);
		GUIStyle style2 = new GUIStyle(GUI.skin.label);
		style2.fontSize = 12;
		style2.normal.textColor = Color.blue;
		
		
		style.fontSize = 24;
		int columns = 0; 
		
		// columns counts the active, unused items and sets each one's x position; a fifth or later
		// item is counted but not drawn.
		foreach (Question imageaudio in ImagesAudio){
			if(imageaudio.active && !imageaudio.used)
			{
				if(columns<numberOfButtons)
				{
					// x = btnDistanceLeft + columns*(btnWidth + btnDistanceLeft), so at 1000 px
					// wide the columns start at 40, 280, 520 and 760.
					if(GUI.Button(new Rect(btnWidth*columns + btnDistanceLeft*columns + btnDistanceLeft, btnDistanceTop, Screen.width*0.2f, Screen.width*0.2f), imageaudio.mytexture)) {
						audio.Stop();
						audio.clip=imageaudio.myaudioClip; 
						audio.Play(); 
					}
					string myinfo = (imageaudio.myimageCreator + "\n" + imageaudio.myaudioCreator); 
			
					GUI.Label(new Rect(btnWidth*columns + btnDistanceLeft*columns + btnDistanceLeft, btnDistanceTop + btnHeight, Screen.width*0.2f, Screen.height*0.1f), myinfo, style2);
				}
				columns++; 
			}
		}
		
		// Centred horizontally, spanning 80% to 90% of the screen height.
		if(GUI.Button(new Rect(Screen.width/2 - Screen.width*btnWidth1/2, Screen.height - Screen.height*btnHeight1 - Screen.height*0.1f , Screen.width*btnWidth1, Screen.height*btnHeight1), arrow)) {
			NextImages(); 
		}
		if(GUI.Button(new Rect(Screen.width - btnDistanceRight - Screen.width*btnWidth1, Screen.height - Screen.height*btnHeight1 - Screen.height*0.1f , Screen.width*btnWidth1, Screen.height*btnHeight1), "Menu", style)) {
			Application.LoadLevel(0);
		}
	}
}
