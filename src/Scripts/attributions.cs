/*
 * Shows the credits screen as a grid of animal picture buttons. Start pairs each numbered picture
 * and sound found in Resources with four credit lines from a text asset, then sizes the grid from
 * the screen. OnGUI draws one button per loaded animal that plays that animal's sound when
 * pressed, and a Menu button that loads scene 0. Here the Question objects carry the texture,
 * clip, number and credit strings.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

public class attributions : MonoBehaviour {

	public int numberOfPictures;

		float screenWidth;
		float screenHeight;
		
		float btnWidth;
		float btnHeight;
		float btnWidth1 = 0.2f;
		
		float btnHeight1 = 0.1f;

		float btnDistanceLeft;
		float btnDistanceRight;
		float btnDistanceTop;
		
		int btnPerLine;
		
		public class Question{
			public Question(Texture texture, AudioClip audioClip, int id, string imageCreator, string imageInternetSource, 
				string audioCreator, string audioInternetSource){
				mytexture = texture;
				myaudioClip = audioClip;
				myid = id;
				active = false;
				used = false;
				
				myaudioCreator = audioCreator;
				myaudioInternetSource = audioInternetSource;
				myimageCreator = imageCreator;
				myimageInternetSource = imageInternetSource;
				
			}
			
			public Texture mytexture { get; set; }
			
			public AudioClip myaudioClip { get; set; }
			
			public bool active { get; set; }
			
			public bool used { get; set; }
			
			public int myid { get; set; }

		public string myaudioCreator { get; set; }

		public string myaudioInternetSource { get; set; }

		public string myimageCreator { get; set; }

		public string myimageInternetSource { get; set; }
		}
		
		public TextAsset asset;
		protected FileInfo theSourceFile = null;
		protected StreamReader reader = null;
		protected string text = " ";
		private string str;
		public float vSbarValue;
		List<Question> ImagesAudio = new List<Question>();
		
		/* loads every animal with its creators and internet sources, four lines an animal in the asset */
		void Start()
		{
			string [] lines = asset.text.Split('\n');
			for (int i = 1; i < numberOfPictures+1; i++) {
				if ((Resources.Load("pictures/image"+i) != null) && (Resources.Load("sounds/sound"+i) != null)) {
					Texture texture1 = Resources.Load("pictures/image"+i) as Texture;
					AudioClip audioClip1 = Resources.Load("sounds/sound"+i) as AudioClip;
					
					ImagesAudio.Add(new Question(texture1, audioClip1, i, lines[4*i-4], lines[4*i-3], lines[4*i-2], lines[4*i-1]));
				}
			}
			
			/* OnGUI wraps after btnPerLine+2 buttons: two rows of four, above the Menu button */
			screenWidth = Screen.width;
			screenHeight = Screen.height;
			btnPerLine = 2;
			btnWidth = screenWidth*0.2f;
			// Four buttons each 0.2 of the width leave 0.2 of the width, which is split into five
			// equal gaps. On a 1000-wide screen the gaps are 40 and the buttons start at 40, 280,
			// 520 and 760.
			btnDistanceLeft = (screenWidth - (btnPerLine+2)*btnWidth)/(btnPerLine+3);
			btnDistanceRight = btnDistanceLeft;
			btnDistanceTop = screenHeight*0.05f;
		}
		
		void Update()
		{
		}
		
		void OnGUI () 
		{
			GUIStyle customButton = new GUIStyle(GUI.skin.button);
			customButton.fontSize = 24;
			int columns = 0;
			float y = btnDistanceTop;
			foreach (Question item in ImagesAudio) {
				if (GUI.Button(new Rect(btnWidth*columns + btnDistanceLeft*columns + btnDistanceLeft ,y, btnWidth, btnWidth), item.mytexture)) {
					audio.Stop();
					audio.clip = item.myaudioClip;
					audio.Play();
				}
				columns++;
				// After the fourth button in a row, the next row starts one button height plus 1%
				// of the screen height lower.
				if (columns > (btnPerLine+1)) {
					y += btnWidth + screenHeight*0.01f;
					columns = 0;
				}
			}
			if (GUI.Button(new Rect(Screen.width - btnDistanceRight - Screen.width*btnWidth1, Screen.height - Screen.height*btnHeight1 - Screen.height*0.1f, Screen.width*btnWidth1 , Screen.height*btnHeight1), "Menu", customButton)) {
				Application.LoadLevel(0);
			}
				
		}
	}
