using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Quiz : MonoBehaviour {

	public TextAsset courtesy;
	private Animator animator;
	private bool timerIsRunning = false;
	private Rect position;
	public int maxNumOfImages;
	
	private int numberOfButtons = 4;
	private bool[] buttonActive;
	private int selection;
	
	//number of all images and audios
	private Texture[] btnTexture;
	
	//animals
	private Texture btnTexture1; //ant
	private AudioClip audio1; //Ant.m4a
	private Texture btnTexture2; //armadillo
	private AudioClip audio2; //Armadillo.m4a
	private Texture btnTexture3; //bear
	private AudioClip audio3; //Bear.m4a
	private Texture btnTexture4; //cat
	private AudioClip audio4; //Cat.m4a
	private Texture btnTexture5; //cow
	private AudioClip audio5; //Cow.m4a
	private Texture btnTexture6; //duck
	private AudioClip audio6; //Duck.m4a
	private Texture btnTexture7; //elephant
	private AudioClip audio7; //Elephant.m4a
	private Texture btnTexture8; //fish
	private AudioClip audio8; //Fish.m4a
	
	private int[] arrayInt;
	private bool workDoneFlag = false;
	private bool[] used;
	private bool[] active;
	
	private Texture happyFace;
	private Texture sadFace;
	private Texture speaker;
	
	private bool showHappyFace = false;
	private bool showSadFace = false;
	
	private AudioClip correctSound;
	private AudioClip errorSound;
	
	float screenWidth;
	float screenHeight;
	
	List<Question> ImagesAudio = new List<Question>();
	
	private string [] imageNameCreator;
		private string [] audioNameCreator;
		
		float btnWidth;
		
		float btnHeight;
		float btnWidth1 = 0.2f;
		float btnHeight1 = 0.1f;
		
		float btnDistanceLeft;
		float btnDistanceRight;
		float btnDistanceTop;
		
		/// <summary>
		/// One animal: its picture, its sound and its credits. active puts it among the buttons on
		/// screen, isQuestion makes it the one whose sound is asked, and isUsedInQuestion retires
		/// it after its set.
		/// </summary>
		public class Question{
			public Question(){
				
			}
			
			public Question(Texture texture, AudioClip audioClip, int id){
				mytexture = texture;
				myaudioClip = audioClip;
				myid = id;
				active = false;
				used = false;
				
				isQuestion = false;
				played = false;
				isUsedInQuestion = false;
			}
			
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

				public Question(Texture texture, AudioClip audioClip, int id, string imageCreator, string audioCreator){
				 mytexture = texture;
				 myaudioClip = audioClip;
				 myid = id;
				 active = false;
				 used = false;
				
				 myaudioCreator = audioCreator;
				 myimageCreator = imageCreator;
			}
			
			public Texture mytexture { get; set; }
			
			public AudioClip myaudioClip { get; set; }
			
			public bool active { get; set; }
			
			public bool used { get; set; }
			
			public int myid { get; set; }

			public bool isQuestion { get; set; }

			public bool isUsedInQuestion { get; set; }
			
			public bool played { get; set; }

			public string myaudioCreator { get; set; }

			public string myaudioInternetSource { get; set; }

			public string myimageCreator { get; set; }

			public string myimageInternetSource { get; set; }
		}

		/* method to get the new set of 4 questions when the previous set was answered correctly*/
		private void getNextQuestion() {
			/* remove any unused from the previous set */
			/* this is done by setting the flag active to false */ 
			foreach (Question item in ImagesAudio) {
				// The item asked in the set just finished is retired, so it is never shown as a
				// button again.
				if (item.isQuestion) {
					item.isUsedInQuestion = true;
				}
				// Every item that is not retired is deactivated, so the wrong answers of the last
				// set can be drawn again.
				if (!item.isUsedInQuestion) {
					item.active = false;
				}
			}
			/* find randomly which of the new items is the right answer*/
			int theAnswer = Random.Range(1, numberOfButtons+1);
			
			// count is 1-based to match theAnswer. Random.Range with ints excludes its upper
			// bound, so theAnswer lies in 1..numberOfButtons.
			int count = 1;
			/* repeat 4 times as many answers the user has*/
			for (int i = 0; i<numberOfButtons; i++) {
				/* browse trough unused questions */
				foreach (Question item in ImagesAudio) {
					/* not used and inactive */
					if (!item.isUsedInQuestion && !item.active) {
						item.active = true;
						if (count == theAnswer) {
							item.isQuestion = true;
						} 
						count++;
						// The break activates exactly one item per pass, and each pass takes the
						// first item still inactive in list order.
						break;
					}
				}
			}
			/* in case that there are too few questions left, reload the game*/
			if (count - 1 < numberOfButtons) {
				// count - 1 is the number of items activated. With only 3 unretired items left,
				// count ends at 4, 3 < 4 holds, and scene 3 is loaded.
				Application.LoadLevel(3);
			}
		}

		/** 
	 * check for odd number
	 */
		public static bool IsOdd(int value) {
			return value % 2 != 0;
		}
		/** 
	 * check for even number
	 */
		public static bool IsEven(int value) {
			return value % 2 == 0;
		}
		
		/**
	 * Method called when the game starts: loads the animals, the faces and the sounds, and asks the first question
	 */
		void Start () {
			/* the credits alternate: picture creator, then sound creator, one pair per animal */
			string [] lines = courtesy.text.Split('\n');
			imageNameCreator = new string [lines.Length/2];
			audioNameCreator = new string [lines.Length/2];
			for (int i = 0; i<imageNameCreator.Length*2; i++) {
				if (IsEven(i))
					imageNameCreator[i/2] = lines[i];
				if (IsOdd(i))
					audioNameCreator[i/2] = lines[i];
			}

			for (int i = 1; i<maxNumOfImages+1; i++) {
				// An index is kept only when both its picture and its sound load, so ids can skip
				// numbers. Indexing the credits by i-1 throws unless the credits text has at least
				// 2*maxNumOfImages lines.
				if ((Resources.Load("pictures/image"+i) != null) && (Resources.Load("sounds/sound"+i) != null)) {
					Texture texture1 = Resources.Load("pictures/image"+i) as Texture;
					AudioClip audioClip1 = Resources.Load("sounds/sound"+i) as AudioClip;

					ImagesAudio.Add(new Question(texture1, audioClip1, i, imageNameCreator[i-1], audioNameCreator[i-1]));
				}
			}

			animator = GetComponent<Animator>();
			happyFace = Resources.Load("happyFace") as Texture;
			sadFace = Resources.Load("sadFace") as Texture;
			speaker = Resources.Load("speaker") as Texture;
			correctSound = Resources.Load("audio/correct") as AudioClip;
			errorSound = Resources.Load("audio/error") as AudioClip;

			/* four buttons side by side, room above them for the sad face, the credits under them */
			screenWidth = Screen.width;
			screenHeight = Screen.height;
			btnWidth = screenWidth*0.2f;
			// The height also comes from the screen width, so the buttons stay square. On an
			// 800-wide screen a button is 160 and each gap is (800 - 4*160)/5 = 32.
			btnHeight = screenWidth*0.2f;
			btnDistanceLeft = (screenWidth - numberOfButtons*btnWidth)/(numberOfButtons+1);
			btnDistanceRight = btnDistanceLeft;
			btnDistanceTop = screenWidth*0.12f;

			// This must come after the loading loop because it picks from ImagesAudio.
			getNextQuestion();
		}
		
		/**
	 * update, animates while the happy face is shown.
	 */
		void Update(){
			
			// Speed 0 freezes the animation whenever the happy face is not shown.
			if (showHappyFace) {
				animator.speed = 0.5f;
			} else {
				animator.speed = 0f;
			}

			/**
		 * Start the timer once a face is shown.
		 */
			if (showHappyFace || showSadFace) {
				// Update runs every frame while a face is shown, and this guard keeps only one
				// timer running.
				if(timerIsRunning == false)
				{
					StartCoroutine(timerRoutine(2.5f));
				}
			}
		}
		
		/** 
	 * Method called continuously to paint on screen and enable user interactions
	 */
		void OnGUI () 
		{
			// The styles are built again on every OnGUI call.
			GUIStyle customButton = new GUIStyle(GUI.skin.button);		
			GUIStyle theLabel = new GUIStyle (GUI.skin.label);
			theLabel.fontSize = 12;
			theLabel.normal.textColor = Color.blue;
			customButton.fontSize = 24;

			if (showSadFace) {
				GUI.DrawTexture (position, sadFace, ScaleMode.ScaleToFit, true, 0);
			}
			if (showHappyFace) {
				showSadHappyFace(happyFace, position);
			}

			/* update the question audio, only if not played yet */
			
			foreach (Question item in ImagesAudio) {
				if (item.isQuestion) {
					// played makes the question's sound start only once, although OnGUI runs many
					// times.
					if (!item.played) {
						audio.Stop();
						audio.clip = item.myaudioClip;
						audio.Play();
						item.played = true;
					}
				}
			}

			/* show all the active buttons */
			
			int columns = 0;
			foreach (Question item in ImagesAudio) {
				if (item.active && !item.isUsedInQuestion) {
					/* show button */
					if (columns < numberOfButtons) {
						// The left edge is gap + columns*(width + gap). At 800 wide, column 2
						// starts at 32 + 2*192 = 416.
						if (GUI.Button(new Rect(btnWidth*columns + btnDistanceLeft*columns + btnDistanceLeft ,btnDistanceTop, Screen.width*0.2f, Screen.width*0.2f), item.mytexture)) {
							if (item.isQuestion)
							{
								// Clicks are ignored while a timer runs, so a face stays until
								// timerRoutine clears it.
								if(timerIsRunning == false)
								{
									showHappyFace = true;
									position = new Rect(Screen.width*0.2f*columns*1.2f+140, Screen.height*0.05f, Screen.width*0.1f, Screen.width*0.1f);
									audio.Stop();
									audio.clip = correctSound;
									audio.Play();
								}
							}
							else
							{
								if(timerIsRunning == false)
								{
									showSadFace = true;
									// The sad face is 0.1 screen widths wide and is offset by half
									// that, so it sits centred directly above the 0.2-wide button
									// that was clicked.
									position = new Rect(btnWidth*columns + btnDistanceLeft*columns + btnDistanceLeft+Screen.width*0.1f/2, btnDistanceTop - Screen.width*0.1f , Screen.width*0.1f, Screen.width*0.1f);
									audio.Stop();
									audio.clip = errorSound;
									audio.Play();
								}
							}
						}
					}
					// The picture and sound credits go under each button, one button height below
					// its top.
					string creators = item.myimageCreator + "\n" + item.myaudioCreator;
					GUI.Label(new Rect(btnWidth*columns + btnDistanceLeft*columns + btnDistanceLeft, btnDistanceTop+btnHeight, Screen.width*0.2f, Screen.height*0.1f), creators, theLabel);
					columns++;
				}
			}

			/* button to listen to speaker */
			if (GUI.Button(new Rect(Screen.width/2 - Screen.width*btnWidth1/2, Screen.height - Screen.height*btnHeight1 - Screen.height*0.1f, Screen.width*btnWidth1 , Screen.height*btnHeight1), speaker)) {

				foreach (Question item in ImagesAudio) {
					if (item.isQuestion) {
						// The speaker button replays only a question whose sound has already
						// played once.
						if (item.played) {
							if (!item.isUsedInQuestion) {
								audio.Stop();
								audio.clip = item.myaudioClip;
								audio.Play();
								item.played = true;
							}
						}
					}
				}

			}
			
			customButton.fontSize = 24;
			if (GUI.Button(new Rect(Screen.width - btnDistanceRight - Screen.width*btnWidth1, Screen.height - Screen.height*btnHeight1 - Screen.height*0.1f, Screen.width*btnWidth1 , Screen.height*btnHeight1), "Menu", customButton)) {
				Application.LoadLevel(0);
			}
		}
		
		/// <summary>
		/// Draws happyFace centred across the screen, 10 pixels from the top, one tenth of the
		/// screen width square.
		/// </summary>
		void showSadHappyFace(Texture face, Rect position) {
			/* happy */
			GUI.DrawTexture (new Rect(Screen.width/2 - Screen.width*0.1f/2, 10, Screen.width*0.1f, Screen.width*0.1f), happyFace, ScaleMode.ScaleToFit, true, 0);
		}
		
		/** 
	 * Timer to wait a certain time before hiding the face and, after a
	 * correct answer, moving on to the next question.
	 * Input
	 * delay : How much seconds will the timer wait.
	 */
		IEnumerator timerRoutine(float delay) {
			timerIsRunning = true;
			
			yield return new WaitForSeconds(delay);
			
			// After the delay a correct answer moves to the next set, while a wrong answer only
			// hides the sad face and the same set stays.
			if (showHappyFace) {
				getNextQuestion();
			}
			showHappyFace = false;
			showSadFace = false;
			timerIsRunning = false;
		}
		
		/** 
	 * Methods responsible for generating new questions, after all the random questions are exhausted
	 * the method reset the arrays to begin again.
	 */
		void NextImages() {
			// Marks the shown set as used and activates up to numberOfButtons unused items in list
			// order. When fewer than numberOfButtons-1 are found, all flags are reset. gameCount
			// is not zeroed, so the second pass only adds what is still missing.
			audio.Stop();
			
			foreach (Question item in ImagesAudio) {
				if (item.active && !item.used) {
					item.used = true;
				}
			}
			/**
		 * set this iteration, 4 active buttons
		 */
			int gameCount = 0;
			foreach (Question item in ImagesAudio) {
				if (!item.active && !item.used) {
					item.active = true;
					gameCount++;
					if (gameCount >= numberOfButtons) {
						// no more buttons, break loop
						return;
					}
				}
			}
			
			/**
		 * reset booleans for used question pictures and begin again.
		 */
			if (gameCount < (numberOfButtons-1)) {
				foreach (Question item in ImagesAudio) {
					item.active = false;
					item.used = false;
				}
				foreach (Question item in ImagesAudio) {
					if (!item.active && !item.used) {
						item.active = true;
						gameCount++;
						if (gameCount >= numberOfButtons) {
							// no more buttons, break loop
							return;
						}
					}
				}
			}
		}
	}
