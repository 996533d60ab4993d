/*
 * Draws an immediate-mode hero select screen: a top frame of portrait buttons, the chosen hero's
 * large image beside a second image, a framing overlay, and a Ready button once a pick is made.
 * The chosen hero's index is stored under the PlayerSelect preference. Six heroes stay locked
 * until the saved Highscore reaches their threshold, unless unlockAll is set. Start must run
 * before the first click, since it fetches the shared sfx player and loads the click and ready
 * sounds that the buttons play. Ready stops the Background sound layer and loads the Game scene,
 * while Escape returns to MainMenu.
 */
using UnityEngine;

public class PlayerSelect : MonoBehaviour {
	public GUIStyle blankStyle;
	/// <summary>
	/// Indices 0 to 9 are the selectable portraits in PlayerSelect order; 10, 11, 12, 14, 16 and 19
	/// are the locked looks, so the array needs at least 20 entries.
	/// </summary>
	public GUIStyle[] buttonStyle;
	public GUIStyle topFrame;
	public GUIStyle FG_VS;
	public GUIStyle BGStyle;
	public GUIStyle startButton;
	/// <summary>
	/// Left at English, Start replaces it with the device language; any other value forces that
	/// language.
	/// </summary>
	public SystemLanguage languageOverride = SystemLanguage.English;
	
	/// <summary>
	/// Starts false on each scene load and turns true on any pick, which is what shows the Ready
	/// button.
	/// </summary>
	private bool startGame;
	
	private sfx soundPlayer;
	private AudioSource click;
	private AudioSource ready;
	
	/// <summary>
	/// When set, every Highscore gate below is skipped, including the rerolls of the random pick.
	/// </summary>
	public bool unlockAll;
	
	/// <summary>
	/// Large image of the current pick; once it is set, the saved preference is no longer read.
	/// </summary>
	private Texture PlayerBG;
	
	/// <summary>
	/// Runs on each GUI event; every pass reloads all eleven large images by resource path, then
	/// lays out the frame, images, overlay and button.
	/// </summary>
	void OnGUI() {		
		//Player Select BG Load
		Texture Chanter = (Texture) Resources.Load("GUI/PlayerSelect/Large_960x880/Chanter", typeof(Texture));
		Texture Hunter = (Texture) Resources.Load("GUI/PlayerSelect/Large_960x880/Hunter", typeof(Texture));
		Texture Exorcist = (Texture) Resources.Load("GUI/PlayerSelect/Large_960x880/Exorcist", typeof(Texture));
		Texture Archangel = (Texture) Resources.Load("GUI/PlayerSelect/Large_960x880/Archangel", typeof(Texture));
		Texture Demigod = (Texture) Resources.Load("GUI/PlayerSelect/Large_960x880/Demigod", typeof(Texture));
		Texture Paladin = (Texture) Resources.Load("GUI/PlayerSelect/Large_960x880/Paladin", typeof(Texture));
		Texture Martyr = (Texture) Resources.Load("GUI/PlayerSelect/Large_960x880/Martyr", typeof(Texture));
		Texture Cherub = (Texture) Resources.Load("GUI/PlayerSelect/Large_960x880/Cherub", typeof(Texture));
		Texture Spirit = (Texture) Resources.Load("GUI/PlayerSelect/Large_960x880/Spirit", typeof(Texture));
		Texture RandomWT = (Texture) Resources.Load("GUI/PlayerSelect/Large_960x880/Random", typeof(Texture));
		Texture RandomBT = (Texture) Resources.Load("GUI/PlayerSelect/Large_960x880/Random_B", typeof(Texture));
		
		if (!PlayerBG){
			// The stored index order differs from the load order above: 5 is Martyr, 8 is Paladin
			// and 9 shows the Random image. A value outside 0 to 9 leaves PlayerBG unset.
			switch(PlayerPrefs.GetInt("PlayerSelect")){
				case 0: PlayerBG = Chanter; break;
				case 1: PlayerBG = Hunter; break;
				case 2: PlayerBG = Exorcist; break;
				case 3: PlayerBG = Archangel; break;
				case 4: PlayerBG = Demigod; break;
				case 5: PlayerBG = Martyr; break;
				case 6: PlayerBG = Cherub; break;
				case 7: PlayerBG = Spirit; break;
				case 8: PlayerBG = Paladin; break;
				case 9: PlayerBG = RandomWT; break;
			}
		}
		
		GUILayout.BeginArea (new Rect (0,0,Screen.width,Screen.height),blankStyle);
			//top Frame//
			float topFrameHeight = ((float)topFrame.normal.background.height / topFrame.normal.background.width) * (Screen.width * .8f);
			// Each portrait is 0.84 of that height, here about 172 pixels; with a 0.08 margin
			// above it, 0.08 of the height is left below.
			float portrait_size = .84f*topFrameHeight;
			int portrait_margin = (int)(topFrameHeight*.08f); //Margin is based off topFrameHeight aka height/aspectRatio

			//Center everything//
			GUILayout.BeginHorizontal ();
			GUILayout.FlexibleSpace ();
			
				// The inner row carries the frame graphic and is 84% of screen width wide, while
				// its height came from 80%; the flexible spaces centre the portraits inside it.
				GUILayout.BeginHorizontal (string.Empty,topFrame,GUILayout.Width(Screen.width*.84f), GUILayout.Height (topFrameHeight));
				GUILayout.FlexibleSpace();
				
				// The margin is written onto the shared style on every pass, so it follows screen
				// resizes.
				buttonStyle[1].margin.top = portrait_margin;
				// Naming the next control lets FocusControl keep the picked portrait focused, so
				// the style's focused look can mark the choice.
				GUI.SetNextControlName("Hunter");
				// Hunter, Exorcist and Spirit are never locked. Each pick plays the click, saves
				// the index, swaps the large image and reveals Ready.
				if(GUILayout.Button (string.Empty,buttonStyle[1], GUILayout.Width (portrait_size), GUILayout.Height (portrait_size))){
					click.Play ();
					PlayerPrefs.SetInt("PlayerSelect",1);
					PlayerBG = Hunter;
					startGame=true;
					GUI.FocusControl ("Hunter");
				}
				buttonStyle[2].margin.top = portrait_margin;
				GUI.SetNextControlName("Exorcist");
				if(GUILayout.Button (string.Empty,buttonStyle[2], GUILayout.Width (portrait_size), GUILayout.Height (portrait_size))){
					click.Play ();
					PlayerPrefs.SetInt("PlayerSelect",2);
					PlayerBG = Exorcist;
					startGame=true;
					GUI.FocusControl ("Exorcist");
				}
				buttonStyle[7].margin.top = portrait_margin;
				GUI.SetNextControlName("Spirit");
				if(GUILayout.Button (string.Empty,buttonStyle[7], GUILayout.Width (portrait_size), GUILayout.Height (portrait_size))){
					click.Play ();
					PlayerPrefs.SetInt("PlayerSelect",7);
					PlayerBG = Spirit;
					startGame=true;
					GUI.FocusControl ("Spirit");
				}
				
				// Below a Highscore of 5 the locked look is drawn, and clicking it only takes
				// focus, with no sound, save or Ready. The gates rise to 10, 15, 25, 35 and 50 for
				// Martyr, Cherub, Archangel, Demigod and Paladin.
				if(PlayerPrefs.GetInt("Highscore") < 5 && !unlockAll){
					buttonStyle[10].margin.top = portrait_margin;
					GUI.SetNextControlName("Chanter");
					if(GUILayout.Button (string.Empty,buttonStyle[10], GUILayout.Width (portrait_size), GUILayout.Height (portrait_size))){
						GUI.FocusControl ("Chanter");
					}
				}else{
					buttonStyle[0].margin.top = portrait_margin;
					GUI.SetNextControlName("Chanter");
					if(GUILayout.Button (string.Empty,buttonStyle[0], GUILayout.Width (portrait_size), GUILayout.Height (portrait_size))){
						click.Play ();
						PlayerPrefs.SetInt("PlayerSelect",0);
						PlayerBG = Chanter;
						startGame=true;
						GUI.FocusControl ("Chanter");
					}
				}
				if(PlayerPrefs.GetInt("Highscore") < 10 && !unlockAll){
					buttonStyle[11].margin.top = portrait_margin;
					GUI.SetNextControlName("Martyr");
					if(GUILayout.Button (string.Empty,buttonStyle[11], GUILayout.Width (portrait_size), GUILayout.Height (portrait_size))){
						GUI.FocusControl ("Martyr");
					}
				}else{
					buttonStyle[5].margin.top = portrait_margin;
					GUI.SetNextControlName("Martyr");
					if(GUILayout.Button (string.Empty,buttonStyle[5], GUILayout.Width (portrait_size), GUILayout.Height (portrait_size))){
						click.Play ();
						PlayerPrefs.SetInt("PlayerSelect",5);
						PlayerBG = Martyr;
						startGame=true;
						GUI.FocusControl ("Martyr");
					}
				}
				if(PlayerPrefs.GetInt("Highscore") < 15 && !unlockAll){
					buttonStyle[12].margin.top = portrait_margin;
					GUI.SetNextControlName("Cherub");
					if(GUILayout.Button (string.Empty,buttonStyle[12], GUILayout.Width (portrait_size), GUILayout.Height (portrait_size))){
						GUI.FocusControl ("Cherub");
					}
				}else{
					buttonStyle[6].margin.top = portrait_margin;
					GUI.SetNextControlName("Cherub");
					if(GUILayout.Button (string.Empty,buttonStyle[6], GUILayout.Width (portrait_size), GUILayout.Height (portrait_size))){
						click.Play ();
						PlayerPrefs.SetInt("PlayerSelect",6);
						PlayerBG = Cherub;
						startGame=true;
						GUI.FocusControl ("Cherub");
					}
				}
				if(PlayerPrefs.GetInt("Highscore") < 25 && !unlockAll){
					buttonStyle[14].margin.top = portrait_margin;
					GUI.SetNextControlName("Archangel");
					if(GUILayout.Button (string.Empty,buttonStyle[14], GUILayout.Width (portrait_size), GUILayout.Height (portrait_size))){
						GUI.FocusControl ("Archangel");
					}
				}else{
					buttonStyle[3].margin.top = portrait_margin;
					GUI.SetNextControlName("Archangel");
					if(GUILayout.Button (string.Empty,buttonStyle[3], GUILayout.Width (portrait_size), GUILayout.Height (portrait_size))){
						click.Play ();
						PlayerPrefs.SetInt("PlayerSelect",3);
						PlayerBG = Archangel;
						startGame=true;
						GUI.FocusControl ("Archangel");
					}
				}
				if(PlayerPrefs.GetInt("Highscore") < 35 && !unlockAll){
					buttonStyle[16].margin.top = portrait_margin;
					GUI.SetNextControlName("Demigod");
					if(GUILayout.Button (string.Empty,buttonStyle[16], GUILayout.Width (portrait_size), GUILayout.Height (portrait_size))){
						GUI.FocusControl ("Demigod");
					}
				}else{
					buttonStyle[4].margin.top = portrait_margin;
					GUI.SetNextControlName("Demigod");
					if(GUILayout.Button (string.Empty,buttonStyle[4], GUILayout.Width (portrait_size), GUILayout.Height (portrait_size))){
						click.Play ();
						PlayerPrefs.SetInt("PlayerSelect",4);
						PlayerBG = Demigod;
						startGame=true;
						GUI.FocusControl ("Demigod");
					}
				}
				if(PlayerPrefs.GetInt("Highscore") < 50 && !unlockAll){
					buttonStyle[19].margin.top = portrait_margin;
					GUI.SetNextControlName("Paladin");
					if(GUILayout.Button (string.Empty,buttonStyle[19], GUILayout.Width (portrait_size), GUILayout.Height (portrait_size))){
						GUI.FocusControl ("Paladin");
					}
				}else{
					buttonStyle[8].margin.top = portrait_margin;
					GUI.SetNextControlName("Paladin");
					if(GUILayout.Button (string.Empty,buttonStyle[8], GUILayout.Width (portrait_size), GUILayout.Height (portrait_size))){
						click.Play ();
						PlayerPrefs.SetInt("PlayerSelect",8);
						PlayerBG = Paladin;
						startGame=true;
						GUI.FocusControl ("Paladin");
					}
				}				
				buttonStyle[9].margin.top = portrait_margin;
				GUI.SetNextControlName("Random");
				// Random saves a real hero index from 0 to 4, never 9.
				if(GUILayout.Button (string.Empty,buttonStyle[9], GUILayout.Width (portrait_size), GUILayout.Height (portrait_size))){
					click.Play ();
					// Rounding Range(0,4) draws an index from 0 to 4 (Chanter, Hunter, Exorcist,
					// Archangel, Demigod). A hero still locked is drawn again; of the open ones, 0 and
					// 4 are each half as likely as 1, 2 or 3.
					int pick;
					// The loop ends because 1 and 2 are never rejected. For example, with a
					// Highscore of 10, 0 is kept while 3 and 4 are drawn again.
					do{
						pick = (int)Mathf.Round(Random.Range(0f,4f));
					}while(!unlockAll && ((pick == 0 && PlayerPrefs.GetInt("Highscore") < 5) || (pick == 3 && PlayerPrefs.GetInt("Highscore") < 25) || (pick == 4 && PlayerPrefs.GetInt("Highscore") < 35)));
					PlayerPrefs.SetInt("PlayerSelect",pick);
					// The large image shows the Random art instead of the drawn hero, so the pick
					// stays hidden here. If the screen is reopened, PlayerBG is read back from the
					// saved index and shows that hero.
					PlayerBG = RandomWT;
					startGame=true;
					GUI.FocusControl ("Random");
				}

			// The first End closes the framed portrait row and the second closes the outer
			// centring row; this order must mirror the Begin calls.
			GUILayout.FlexibleSpace ();
			GUILayout.EndHorizontal ();
			
			GUILayout.FlexibleSpace();
			GUILayout.EndHorizontal();
			
			//Get Desired BG Area Renderer
			GUILayout.BeginHorizontal();
			// The offset puts PlayerBG's right edge on the screen's centre line, so RandomBT
			// starts there. On 1280x720 with a 204.8 frame, a 960x880 image at height 515.2 is
			// about 562.04 wide, giving 640 - 562.04 = 77.96, truncated to 77.
			float leftOffsetBG = (int)((Screen.width*.5f)-(((float)PlayerBG.width/PlayerBG.height)*(Screen.height-topFrameHeight)));
			GUILayout.Space (leftOffsetBG);
			// The large image fills all the height left under the frame at its own aspect.
			GUILayout.Box (PlayerBG,BGStyle,GUILayout.Width(((float)PlayerBG.width/PlayerBG.height)*(Screen.height-topFrameHeight)),GUILayout.Height(Screen.height-topFrameHeight));
			GUILayout.Box (RandomBT,BGStyle,GUILayout.Width(((float)RandomWT.width/RandomWT.height)*(Screen.height-topFrameHeight)),GUILayout.Height(Screen.height-topFrameHeight));
			GUILayout.EndHorizontal ();

		GUILayout.EndArea ();
		
		//Frame Graphic for BG
		GUILayout.BeginArea(new Rect(0, topFrameHeight, Screen.width, Screen.height - topFrameHeight));
			GUILayout.BeginHorizontal();
			GUILayout.FlexibleSpace ();
		
			GUILayout.Box (string.Empty,FG_VS,GUILayout.Width (((float)FG_VS.normal.background.width/FG_VS.normal.background.height)*(Screen.height-topFrameHeight)),GUILayout.Height(Screen.height-topFrameHeight));
			
			GUILayout.FlexibleSpace ();
			GUILayout.EndHorizontal();
		GUILayout.EndArea ();
		
		// Ready is drawn only after a pick in this scene. It sits 5% of screen height lower than
		// the overlay area, is 18% of screen width wide, and keeps its texture's aspect.
		if(startGame){
			GUILayout.BeginArea(new Rect(0, topFrameHeight + Screen.height*.05f, Screen.width, Screen.height - topFrameHeight));
				GUILayout.BeginHorizontal();
				GUILayout.FlexibleSpace ();
				if(GUILayout.Button (string.Empty,startButton,GUILayout.Width(Screen.width*.18f),GUILayout.Height (((float)startButton.normal.background.height/startButton.normal.background.width)*(Screen.width*.18f)))){
					ready.Play ();
					// Stopping the Background layer ends the looping menu music before the Game
					// scene loads.
					soundPlayer.stopLayer("Background");
					Application.LoadLevel ("Game");
				}
				GUILayout.FlexibleSpace ();
				GUILayout.EndHorizontal();
			GUILayout.EndArea ();
		}
	}
	
	/// <summary>
	/// Finds the persistent object named _HoldAll with its sfx component and takes two channels of
	/// its Sfx group; loadSound returns null when no channel is free.
	/// </summary>
	void Start(){
		soundPlayer = GameObject.Find ("_HoldAll").GetComponent<sfx> ();
		click = soundPlayer.loadSound((AudioClip)Resources.Load ("SFX/click",typeof(AudioClip)),"Sfx");
		ready = soundPlayer.loadSound((AudioClip)Resources.Load ("SFX/ready",typeof(AudioClip)),"Sfx");

		// English is the inspector default, so it is taken to mean follow the device language.
		if (languageOverride.ToString() == "English"){
			languageOverride = Application.systemLanguage;
		}
		
		// Only Chinese and Russian swap in localised Ready textures, with one texture shared by
		// hover, active and focused. Every other language keeps the style's assigned textures.
		switch (languageOverride.ToString()){
			case "Chinese":
				startButton.normal.background = (Texture2D)Resources.Load("LANG/ZH/Ready_N",typeof(Texture2D));
				startButton.hover.background = (Texture2D)Resources.Load("LANG/ZH/Ready_A",typeof(Texture2D));
				startButton.active.background = (Texture2D)Resources.Load("LANG/ZH/Ready_A",typeof(Texture2D));
				startButton.focused.background = (Texture2D)Resources.Load("LANG/ZH/Ready_A",typeof(Texture2D));
				break;
			case "Russian":
				startButton.normal.background = (Texture2D)Resources.Load("LANG/RUS/Ready_N",typeof(Texture2D));
				startButton.hover.background = (Texture2D)Resources.Load("LANG/RUS/Ready_A",typeof(Texture2D));
				startButton.active.background = (Texture2D)Resources.Load("LANG/RUS/Ready_A",typeof(Texture2D));
				startButton.focused.background = (Texture2D)Resources.Load("LANG/RUS/Ready_A",typeof(Texture2D));
				break;
			case "English": default: 
				break;
        }
		
		// Music starts only when the Background group is silent, so coming back from another scene
		// keeps the running loop instead of adding a second copy.
		if(!soundPlayer.isGroupPlaying("Background")){
			AudioSource menuAudio;
			menuAudio = soundPlayer.loadSound (soundPlayer.menuMusic,"Background");
			menuAudio.loop = true;
			menuAudio.Play ();
		}
	}
	
	void Update () {
		// GetKey reports the key on every frame it is held down.
		if(Input.GetKey(KeyCode.Escape)){
			Application.LoadLevel("MainMenu");
		}
	}
}
