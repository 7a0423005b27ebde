/*
 * Runs a basketball game's 3D menu and the life of each round. Each frame, Update raycasts a mouse
 * click onto objects that carry ButtonsId and dispatches on the id or the Mode string: it plays
 * menu animations, picks the difficulty, buys locked items with coins and chooses and starts a
 * challenge. Starting a challenge sets one round flag (gameStarted, twoPlayers, waveSoloRepeat,
 * middleSoloGame or finalGame). While a round flag is set, the menu stays hidden and PtsSolo
 * builds the court once. Later blocks move the camera by shot count and, after 25 shots and timed
 * waits, store the result and tear the round down through Destroyer or DestroyerP1. Coins and
 * purchases persist through PreviewLabs.PlayerPrefs, and sounds play through a fixed pool of
 * AudioSources.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ButtonManipulator : MonoBehaviour
{
	public AudioListener audioList;
	/// <summary>
	/// Reused by every click raycast in Update, and overwritten on each hit.
	/// </summary>
	RaycastHit hit;
	/// <summary>
	/// ButtonsId of the object under the last click. A click on the confirmation dialog replaces
	/// it, so prevButtonPressed keeps the buy button that opened the dialog.
	/// </summary>
	public ButtonsId buttonPressed;
	public ButtonsId prevButtonPressed;
	/// <summary>
	/// PtsSolo indexes this and courtMaterials2 with Random.Range(0,3), so each needs at least
	/// three entries. hoopMaterials is indexed with Random.Range(0,2) and needs at least two.
	/// </summary>
	public List<Material> courtMaterials = new List<Material>();
	public List<Material> courtMaterials2 = new List<Material>();
	public List<Material> hoopMaterials = new List<Material>();
	/// <summary>
	/// PtsSolo uses fixed slots: 0 and 1 take the hoop material, 2 and 3 the court materials. Slots
	/// 4–5 are middle-crowd prefabs, 6–7 second-hoop crowd prefabs, 8 the first-hoop crowd, 9 and
	/// 10 tables, and 11 and 12 the table anchors, so at least 13 entries are needed.
	/// </summary>
	public List<GameObject> assets = new List<GameObject>();
	/// <summary>
	/// The loops index colliderHoop1 and colliderHoop2 with one list's Count, so both lists must
	/// have the same length.
	/// </summary>
	public List<Collider> colliderHoop1 = new List<Collider>();
	public List<Collider> colliderHoop2 = new List<Collider>();
	/// <summary>
	/// Only indices 0 (middle crowd), 1 (second hoop) and 2 (first hoop) are read.
	/// </summary>
	public List<Transform> crowdPositions = new List<Transform>();
	public GameObject coinsGo;
	public GameObject easyGo;
	public GameObject normalGo;
	public GameObject proGo;
	public GameObject scene;
	public ButtonsId easyScript;
	public ButtonsId normalScript;
	public ButtonsId proScript;
	public Coins coinsScript;
	public GameObject entireMenu;
	public GameObject areYouSure;
	public GameObject areYouSureExit;
	public GameObject notEnought;
	public GameObject noNotEnought;
	public GameObject yesButton;
	public GameObject noButton;
	public GameObject yesButtonExit;
	public GameObject noButtonExit;
	public GameObject fireworks;
    Firework fireworkScript;
    GameObject provisorioBlock;
	/// <summary>
	/// Price of the pending purchase. A buy click sets it and the later "yes" click charges it, so
	/// it must stay untouched between those two clicks.
	/// </summary>
	public int varCost;
	/// <summary>
	/// Prices keyed by a buy button's idLineToPay: 2→50, 3→125, 4→300, 5→900, 6→1500, 7→5000.
	/// </summary>
	int lineTwo = 50;
    int lineThree = 125;
	int lineFour = 300;
    int lineFive = 900;
    int lineSix = 1500;
	int lineSeven = 5000;
	/// <summary>
	/// pts, vs, waveSolo, middleSolo and final record the kind of challenge chosen on the challenge
	/// screen. The running-round flags below are only set from them when the -9 or -11 click starts
	/// play.
	/// </summary>
	public bool showAreYouSure;
	public bool NotEnough;
	public bool yes;
	public bool pts;
	public bool vs;
	public bool waveSolo;
	public bool middleSolo;
	public bool final;
	public bool gameStarted;
	public GameObject modeChangeWall;
	ModeChange modeChangeScript;
	public GameObject cameraInMenu;
	/// <summary>
	/// Clicks are handled only while this is true. HideMenu clears it every frame during a round,
	/// and UnHideMenu sets it back.
	/// </summary>
	public bool allowUsingMenu;
	public float giveTimeToChangeMenu;
	/// <summary>
	/// Makes PtsSolo run only once per round. Destroyer and DestroyerP1 clear it, so a round flag
	/// that is still set rebuilds the court on the next frame.
	/// </summary>
	bool once;
	public string mode;
	public string diff;
	public GameObject scoreGO;
	ScoreManipulator scoreScript;
	public int scoreSaved;
	public int perfectsSaved;
	public int timerSaved;
	/// <summary>
	/// Key of the chosen challenge, such as "30pts1" or "versus3". Starting play, PtsSolo and
	/// SaveDataInGameP2 branch on it, and ResetScore empties it.
	/// </summary>
	public string buttonPressedStr;
	public int scoreSaved2;
	public int perfectsSaved2;
	public int timerSaved2;
	public int objectivePts;
	public bool buyButton1;
	public bool buyButton2;
	public bool buyButton3;
	public bool buyButton4;
	public bool buyButton5;
	public bool buyButton6;
	public bool buyButton7;
	public bool buyButton8;
	public bool buyButton9;
	public bool buyButton10;
	public bool buyButton11;
	public bool buyButton12;
	public bool buyButton13;
	public bool buyButton14;
	public bool buyButton15;
	public bool buyButton16;
	int middleCrowdDecision;
	int hoop2CrowdDecision;
	/// <summary>
	/// Both values are 0 or 1. randomStartPos picks the hoop side (listPos1 with colliderHoop1, or
	/// listPos2 with colliderHoop2). randomStartCorner picks the end of the five-station camera
	/// walk where the round starts.
	/// </summary>
	public int randomStartPos;
	public int randomStartCorner;
	int counterShots;
	int hoopMtlRandom;
	int courtMtlRandom;
	bool update;
	/// <summary>
	/// permitDestroy marks phase two of the end-of-round wait. timeToSeeScore is the seconds
	/// counter that both phases reuse and reset.
	/// </summary>
	public bool permitDestroy;
	public float timeToSeeScore;
	public bool finalGame;
	bool consistFinal;
	public Hud hudScript;
	public GameObject cameraInGame;
	GameObject provisionalMiddleCrowd;
	GameObject provisionalCamera;
	GameObject provisionalHoopCrowd;
	GameObject provisionalTable;
	GameObject provisionalHoopCrowd2;
	/// <summary>
	/// Holds every object PtsSolo spawns for a round except the rival, so that Destroyer and
	/// DestroyerP1 can remove them all in one pass.
	/// </summary>
	public List<GameObject> provisionalGo;
	public GUISkin skin1;
	bool enableDisableSound;
	public Texture2D enableSoundInGame;
	public Texture2D disableSoundInGame;
	/// <summary>
	/// Camera stations. Indices 0–4 form the walk around a hoop, and listPos1[5] is the fixed spot
	/// for middle solo.
	/// </summary>
	public List<Transform> listPos1;
	public List<Transform> listPos2;
	public GameObject posVs2;
	public GameObject posVs1;
	public GameObject rivalVs;
	public Material rivelMtl;
	public Texture2D markTxt;
	public Texture2D emmaTxt;
	public Texture2D johnnyTxt;
	public Texture2D lennyTxt;
	public Texture2D nickTxt;
	public Texture2D michaelTxt;
	GameObject provisionalVs;
	public bool twoPlayers;
	public GameObject twoPLayersGO;
	public bool player2Playing;
	public bool consistP2;
	public bool waveSoloRepeat;
	public bool consistWaveSolo;
	public int plusScoreWave;
    public int plusTimeWave;
    public bool vsGame;
    public bool middleSoloGame;
    public bool middlePassFromHoop;
    public bool update2;
    public GameObject optionWall;
    public List<Texture2D> optionList = new List<Texture2D>();
    int optionIndex;
    /// <summary>
    /// Counts finished rounds in final, wave and two-player play, and is reset to 0 when the score
    /// screen is left.
    /// </summary>
    public int waves;
    int loadedCoins;
    /// <summary>
    /// Makes SaveDataInGame add a round's totals only once. PtsSolo clears it at the start of each
    /// round.
    /// </summary>
    bool oncePlusScore;
    public bool muteSound;

    /// <summary>
    /// channelCount sets how many AudioSources Start creates. clips is indexed directly by
    /// PlaySound's id: ids 0 to 4 are used, so clips needs at least five entries.
    /// </summary>
    public int channelCount;
    IList<AudioSource> _channels;
    public AudioClip[] clips;
	bool adPressed;

	/// <summary>
	/// Loads here rather than in Start, so loadedCoins and the purchase flags are ready before
	/// Start copies the coins into coinsScript.
	/// </summary>
	void Awake()
	{
		LoadGame();
	}

	/// <summary>
	/// Resets every mode flag and hides the three dialogs. It builds the sound pool, caches the
	/// components Update relies on, then starts the looping track 4 at half volume.
	/// </summary>
	void Start ()
	{
		fireworkScript = fireworks.GetComponent<Firework>();
		consistP2 = false;
		pts = false;
		vs = false;
		waveSolo = false;
		middleSolo = false;
		final = false;
		waves = 0;
		Hide();
		HideExit();
		HideEnough();
		waveSoloRepeat = false;
		consistWaveSolo = false;
		gameStarted = false;
		twoPlayers = false;
		middleSoloGame = false;
		player2Playing = false;
		consistP2 = false;
		// The sound channels are attached to this camera, so the pool lives as long as it does.
		cameraInMenu = Camera.mainCamera.gameObject;
		_channels = new List<AudioSource> ();
		// The pool size is fixed here. FindChannel, DisableSound and ResumeSound loop to
		// channelCount, so that value has to keep matching the list's size.
		for(int i = 0; i < channelCount; ++i)
		{
			_channels.Add (cameraInMenu.AddComponent<AudioSource>());
		}
		modeChangeScript = modeChangeWall.GetComponent<ModeChange>();
		coinsScript = coinsGo.GetComponent<Coins>();
		easyScript = easyGo.GetComponent<ButtonsId>();
		normalScript = normalGo.GetComponent<ButtonsId>();
		proScript = proGo.GetComponent<ButtonsId>();
		scoreScript = scoreGO.GetComponent<ScoreManipulator>();
		diff = "easy";
		optionIndex = 0;
		optionWall.renderer.material.mainTexture = optionList[optionIndex];
		// ResetScore also empties buttonPressedStr, so no versus key is set at start and Update
		// keeps the two-player button hidden.
		ResetScore();
		coinsScript.coins = loadedCoins;
		PlaySound(4,true, 0.5f);
		appnextAndroid.showPopupInActivity("YOUR_APPNEXT_PLACEMENT_ID");
	}
	
	/// <summary>
	/// Each frame: show or hide the menu, keep the option index in range, handle at most one click,
	/// build a round once, then run the middle-solo, walking-camera and end-of-round timers.
	/// </summary>
	void Update ()
	{
		// During any round the menu is hidden each frame. This also clears allowUsingMenu, so the
		// click handling below is skipped until the round flags are all cleared.
		if(gameStarted || twoPlayers || waveSoloRepeat || middleSoloGame || finalGame)
		{
			HideMenu();
		}
		else
		{
			UnHideMenu();
		}
		if(optionIndex > 3)
		{
			optionIndex = 0;
		}
		if(optionIndex < 0)
		{
			optionIndex = 3;
		}
		optionWall.renderer.material.mainTexture = optionList[optionIndex];
		if(Input.GetMouseButtonDown(0) && allowUsingMenu)
		{
			Ray ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);
			// Every check below is a separate if on the same click, so one click can match an id
			// and also a Mode string, or a versus key.
			if(Physics.Raycast(ray, out hit))
			{
				if(hit.collider.gameObject!= null)
				{
					buttonPressed = hit.collider.gameObject.GetComponent<ButtonsId>();
				}
				// The -20 and -21 arrows only step optionIndex. Wrapping and the new texture
				// happen at the top of the next frame.
				if(buttonPressed.id == -20)
				{
					if(!muteSound){PlaySound(0, false, 1);}
					optionIndex++;
				}
				if(buttonPressed.id == -21)
				{
					if(!muteSound){PlaySound(0, false, 1);}
					optionIndex--;
				}
				// Ids 1, 2, 3 and the negative ids below move between menu screens by playing a
				// named clip on entireMenu; nothing else changes.
				if(buttonPressed.id == 1)
				{
					entireMenu.animation.Play("@MenuToChallenges");
					appnextAndroid.showPopupInActivity("YOUR_APPNEXT_PLACEMENT_ID");
					if(!muteSound){PlaySound(0, false, 1);}
				} 
					
				if(buttonPressed.id == 2)
				{
					entireMenu.animation.Play("@MenuToOptions");
					if(!muteSound){PlaySound(0, false, 1);}
				} 
				
				if(buttonPressed.id == 3)
				{
					entireMenu.animation.Play("@MenuToCredits");
					if(!muteSound){PlaySound(0, false, 1);}
				} 
				
				// These ids open an external page and play sound 1; the game state is left as it
				// is.
				if(buttonPressed.id == -300)
				{
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.othergame");
					if(!muteSound){PlaySound(1, false, 1);}
				}
				
				if(buttonPressed.id == 1911)
				{
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.othergame");
					if(!muteSound){PlaySound(1, false, 1);}
				}

				if(buttonPressed.id == 1912)
				{
					Application.OpenURL("https://admin.appnext.com/ClickUrl.html?id=YOUR_APPNEXT_CLICK_ID");
					if(!muteSound){PlaySound(1, false, 1);}
				}
				if(buttonPressed.id == 4)
				{
					Application.OpenURL("https://www.facebook.com/ExampleGamePage");
					if(!muteSound){PlaySound(1, false, 1);}
				} 
				
				if(buttonPressed.id == -13)
				{
					Application.OpenURL("https://twitter.com/ExampleStudio");
					if(!muteSound){PlaySound(1, false, 1);}
				} 
				
				// Only opens the exit confirmation. Quitting happens on its "yesExit" button.
				if(buttonPressed.id == -14)
				{
					appnextAndroid.showPopupInActivity("YOUR_APPNEXT_PLACEMENT_ID");
					UnhideExit();
					if(!muteSound){PlaySound(1, false, 1);}
				}
				
				if(buttonPressed.id == -4)
				{
					entireMenu.animation.Play("@ChallengesToMenu");
					if(!muteSound){PlaySound(0, false, 1);}
				}
				
				if(buttonPressed.id == -5)
				{
					entireMenu.animation.Play("@CreditsToMenu");
					if(!muteSound){PlaySound(0, false, 1);}
				}
				
				if(buttonPressed.id == -6)
				{
					entireMenu.animation.Play("@OptionsToMenu");
					if(!muteSound){PlaySound(0, false, 1);}
				}
						
				if(buttonPressed.id == -7)
				{
					entireMenu.animation.Play("@AwardsToMenu");
				}		
				if(buttonPressed.id == -8)
				{
					entireMenu.animation.Play("@ModeToChallenges");
					if(!muteSound){PlaySound(0, false, 1);}
				}		
				
				// Ids -1, -2 and -3 act as radio buttons: exactly one of the three ButtonsId gets
				// onOff true, and diff takes the matching name.
				if(buttonPressed.id == -1)
				{
					easyScript.onOff = true;
					normalScript.onOff = false;
					proScript.onOff = false;
					diff = "easy";
					if(!muteSound){PlaySound(1, false, 1);}
				}
					
				if(buttonPressed.id == -2)
				{
					easyScript.onOff = false;
					normalScript.onOff = true;
					proScript.onOff = false;
					diff = "normal";
					if(!muteSound){PlaySound(1, false, 1);}
				}
					
				if(buttonPressed.id == -3)
				{
					easyScript.onOff = false;
					normalScript.onOff = false;
					proScript.onOff = true;
					diff = "pro";
					if(!muteSound){PlaySound(1, false, 1);}
				}
					
				
				// Buy click. Random.Range(0,5) on ints returns 0..4, so the values 2, 3 and 4 give
				// the popup call a 3-in-5 chance.
				if(buttonPressed.id == 10)
				{
					int y = 0;
					y = Random.Range(0,5);
					if(y == 2 || y == 4 || y == 3)
					{
						appnextAndroid.showPopupInActivity("YOUR_APPNEXT_PLACEMENT_ID");
					}
				    
					// Kept so that DestroyBlock can still reach this button after the "yes" click
					// replaces buttonPressed.
					prevButtonPressed = buttonPressed;
				     
					// idLineToPay chooses the price. For example, with 120 coins a line-3 button
					// (125) plays sound 3 and opens the not-enough dialog, while with 130 coins it
					// opens the confirmation. An idLineToPay outside 2..7 sets no price and opens
					// nothing.
					if(prevButtonPressed.idLineToPay == 2)
						{
							varCost = lineTwo;
							if(coinsScript.coins < varCost)
							{
								if(!muteSound){PlaySound(3, false, 1);}
								UnhideEnough();
							}
							else
							{
								if(!muteSound){PlaySound(1, false, 1);}
								AreYouSure(lineTwo);
							}
						}
					if(prevButtonPressed.idLineToPay == 3)
						{
							varCost = lineThree;
							if(coinsScript.coins < varCost)
							{
								if(!muteSound){PlaySound(3, false, 1);}
								UnhideEnough();
							}
							else
							{
								if(!muteSound){PlaySound(1, false, 1);}
								AreYouSure(lineThree);
							}
						}
						
					if(prevButtonPressed.idLineToPay == 4)
						{
							varCost = lineFour;
							if(coinsScript.coins < varCost)
							{
								if(!muteSound){PlaySound(3, false, 1);}
								UnhideEnough();
							}
							else
							{
								if(!muteSound){PlaySound(1, false, 1);}
								AreYouSure(lineFour);
							}
						}
						
					if(prevButtonPressed.idLineToPay == 5)
						{
							varCost = lineFive;
							if(coinsScript.coins < varCost)
							{
								if(!muteSound){PlaySound(3, false, 1);}
								UnhideEnough();
							}
							else
							{
								if(!muteSound){PlaySound(1, false, 1);}
								AreYouSure(lineFive);
							}
						}

					if(prevButtonPressed.idLineToPay == 6)
						{
							varCost = lineSix;
							if(coinsScript.coins < varCost)
							{
								if(!muteSound){PlaySound(3, false, 1);}
								UnhideEnough();
							}
							else
							{
								if(!muteSound){PlaySound(1, false, 1);}
								AreYouSure(lineSix);
							}
						}

					if(prevButtonPressed.idLineToPay == 7)
						{
							varCost = lineSeven;
							if(coinsScript.coins < varCost)
							{
								if(!muteSound){PlaySound(3, false, 1);}
								UnhideEnough();
							}
							else
							{
								if(!muteSound){PlaySound(1, false, 1);}
								AreYouSure(lineSeven);
							}
						}
                       
				}
				// Confirmation accepted. It charges the price set by the preceding buy click, then
				// DestroyBlock records and removes the bought item and saves.
				if(buttonPressed.Mode == "yes")
				{
					yes = true;
					coinsScript.UseCoins(varCost);
					DestroyBlock();
					if(!muteSound){PlaySound(2, false, 1);}
				}	
				if(buttonPressed.Mode == "no")
				{
					if(!muteSound){PlaySound(1, false, 1);}
					Hide();
				}	
				// Confirmed exit: AreYouSureExit ends the process at once.
				if(buttonPressed.Mode == "yesExit")
				{
					AreYouSureExit();
					if(!muteSound){PlaySound(1, false, 1);}
				}	
				if(buttonPressed.Mode == "noExit")
				{
					HideExit();
					if(!muteSound){PlaySound(1, false, 1);}
				}

				if(buttonPressed.Mode == "itsOk")
				{
					HideEnough();
					if(!muteSound){PlaySound(1, false, 1);}
				}
				
				// Ids 30–46 each choose a challenge. Each one sets one challenge-kind flag, sets
				// modeChangeScript.i back to 0, stores the label, key and objectivePts, and plays
				// @ChallengesToMode. The versus ids leave objectivePts at its last value.
				if(buttonPressed.id == 30)
				{
					if(!muteSound){PlaySound(0, false, 1);}
					entireMenu.animation.Play("@ChallengesToMode");
					pts = true;
					vs = false;
					waveSolo = false;
					middleSolo = false;
					final = false;
					modeChangeScript.i = 0;
					mode = "30pts MIN 10";
					buttonPressedStr = "30pts1";
					objectivePts = 10;
				}
				
				if(buttonPressed.id == 31)
				{
					if(!muteSound){PlaySound(0, false, 1);}
					entireMenu.animation.Play("@ChallengesToMode");
					pts = true;
					vs = false;
					waveSolo = false;
					middleSolo = false;
					final = false;
					modeChangeScript.i = 0;
					mode = "30pts MIN 15";
					buttonPressedStr = "30pts2";
					objectivePts = 15;
				}
				
				if(buttonPressed.id == 32)
				{
					if(!muteSound){PlaySound(0, false, 1);}
					entireMenu.animation.Play("@ChallengesToMode");
					pts = false;
					vs = true;
					waveSolo = false;
					middleSolo = false;
					final = false;
					modeChangeScript.i = 0;
					mode = "versus";
					buttonPressedStr = "versus1";
				}
				
				if(buttonPressed.id == 33)
				{
					if(!muteSound){PlaySound(0, false, 1);}
					entireMenu.animation.Play("@ChallengesToMode");
					pts = false;
					vs = true;
					waveSolo = false;
					middleSolo = false;
					final = false;
					modeChangeScript.i = 0;
					mode = "versus";
					buttonPressedStr = "versus2";
				}
				
				if(buttonPressed.id == 34)
				{
					int h = 0;
					h = Random.Range(0,5);
					if(!muteSound){PlaySound(0, false, 1);}
					entireMenu.animation.Play("@ChallengesToMode");
					pts = false;
					vs = false;
					waveSolo = true;
					middleSolo = false;
					final = false;
					modeChangeScript.i = 0;
					mode = "wave min 35";
					buttonPressedStr = "waveSolo2";
					objectivePts = 35;
					
				}
				
				if(buttonPressed.id == 35)
				{
					if(!muteSound){PlaySound(0, false, 1);}
					entireMenu.animation.Play("@ChallengesToMode");
					pts = true;
					vs = false;
					waveSolo = false;
					middleSolo = false;
					final = false;
					modeChangeScript.i = 0;
					mode = "30pts MIN 20";
					buttonPressedStr = "30pts3";
					objectivePts = 20;
				}
				
				if(buttonPressed.id == 36)
				{
					
					if(!muteSound){PlaySound(0, false, 1);}
					entireMenu.animation.Play("@ChallengesToMode");
					pts = false;
					vs = false;
					waveSolo = true;
					middleSolo = false;
					final = false;
					modeChangeScript.i = 0;
					mode = "wave min 30";
					buttonPressedStr = "waveSolo";
					objectivePts = 30;
					
				}
				
				if(buttonPressed.id == 37)
				{
					
					if(!muteSound){PlaySound(0, false, 1);}
					entireMenu.animation.Play("@ChallengesToMode");
					pts = false;
					vs = false;
					waveSolo = false;
					middleSolo = true;
					final = false;
					modeChangeScript.i = 0;
					mode = "middle min 25";
					buttonPressedStr = "middleSolo2";
					objectivePts = 25;
					
				}
				
				if(buttonPressed.id == 38)
				{
					int g = 0;
					g = Random.Range(0,5);
					if(!muteSound){PlaySound(0, false, 1);}
					entireMenu.animation.Play("@ChallengesToMode");
					pts = false;
					vs = false;
					waveSolo = false;
					middleSolo = true;
					final = false;
					modeChangeScript.i = 0;
					mode = "middle min 15";
					buttonPressedStr = "middleSolo";
					objectivePts = 15;
					
				}
				
				if(buttonPressed.id == 39)
				{
					int g = 0;
					g = Random.Range(0,5);
					if(!muteSound){PlaySound(0, false, 1);}
					entireMenu.animation.Play("@ChallengesToMode");
					pts = false;
					vs = false;
					waveSolo = false;
					middleSolo = true;
					final = false;
					modeChangeScript.i = 0;
					mode = "middle min 20";
					buttonPressedStr = "middleSolo3";
					objectivePts = 20;
					
				}
				
				if(buttonPressed.id == 40)
				{
					int h = 0;
					h = Random.Range(0,5);
					if(!muteSound){PlaySound(0, false, 1);}
					entireMenu.animation.Play("@ChallengesToMode");
					pts = false;
					vs = false;
					waveSolo = true;
					middleSolo = false;
					final = false;
					modeChangeScript.i = 0;
					mode = "wave min 40";
					buttonPressedStr = "waveSolo3";
					objectivePts = 40;
					
				}
				
				if(buttonPressed.id == 41)
				{
					int y = 0;
					y = Random.Range(0,5);
					if(!muteSound){PlaySound(0, false, 1);}
					entireMenu.animation.Play("@ChallengesToMode");
					pts = true;
					vs = false;
					waveSolo = false;
					middleSolo = false;
					final = false;
					modeChangeScript.i = 0;
					mode = "30pts MIN 25";
					buttonPressedStr = "30pts4";
					objectivePts = 25;
				}

				if(buttonPressed.id == 42)
				{
					int h = 0;
					h = Random.Range(0,5);
					if(!muteSound){PlaySound(0, false, 1);}
					entireMenu.animation.Play("@ChallengesToMode");
					pts = false;
					vs = false;
					waveSolo = true;
					middleSolo = false;
					final = false;
					modeChangeScript.i = 0;
					mode = "wave min 50";
					buttonPressedStr = "waveSolo4";
					objectivePts = 50;
				}
				
				if(buttonPressed.id == 43)
				{
					int y = 0;
					y = Random.Range(0,5);
					if(y == 2 || y == 4 || y == 3)
					{
						appnextAndroid.showPopupInActivity("YOUR_APPNEXT_PLACEMENT_ID");
					}
					if(!muteSound){PlaySound(0, false, 1);}
					entireMenu.animation.Play("@ChallengesToMode");
					pts = false;
					vs = true;
					waveSolo = false;
					middleSolo = false;
					final = false;
					modeChangeScript.i = 0;
					mode = "versus";
					buttonPressedStr = "versus3";
				}
				
				if(buttonPressed.id == 44)
				{
					int y = 0;
					y = Random.Range(0,5);
					if(y == 2 || y == 4 || y == 3)
					{
						appnextAndroid.showPopupInActivity("YOUR_APPNEXT_PLACEMENT_ID");
					}
					if(!muteSound){PlaySound(0, false, 1);}
					entireMenu.animation.Play("@ChallengesToMode");
					pts = false;
					vs = true;
					waveSolo = false;
					middleSolo = false;
					final = false;
					modeChangeScript.i = 0;
					mode = "versus";
					buttonPressedStr = "versus4";
				}
				if(buttonPressed.id == 45)
				{
					int y = 0;
					y = Random.Range(0,5);
					if(y == 2 || y == 4 || y == 3)
					{
						appnextAndroid.showPopupInActivity("YOUR_APPNEXT_PLACEMENT_ID");
					}
					if(!muteSound){PlaySound(0, false, 1);}
					entireMenu.animation.Play("@ChallengesToMode");
					pts = false;
					vs = true;
					waveSolo = false;
					middleSolo = false;
					final = false;
					modeChangeScript.i = 0;
					mode = "versus";
					buttonPressedStr = "versus5";
				}
				if(buttonPressed.id == 46)
				{
					if(!muteSound){PlaySound(0, false, 1);}
					entireMenu.animation.Play("@ChallengesToMode");
					pts = false;
					vs = false;
					waveSolo = false;
					middleSolo = false;
					final = true;
					modeChangeScript.i = 0;
					mode = "Final";
					buttonPressedStr = "final";
					
				}
				
				// Start play: turn off the menu camera, stop every channel, and set the round flag
				// that matches the key. The PtsSolo check later in this same Update then builds
				// the court.
				if(buttonPressed.id == -9)
				{
					cameraInMenu.GetComponent<Camera>().enabled = false;
					DisableSound();
					if(buttonPressedStr == "middleSolo" || buttonPressedStr == "middleSolo2" || buttonPressedStr == "middleSolo3")
					{
						middleSoloGame = true;
						waveSoloRepeat = false;
						consistWaveSolo = false;
						gameStarted = false;
						twoPlayers = false;
						consistP2 = false;
					}
					if(buttonPressedStr == "waveSolo" || buttonPressedStr == "waveSolo2" || buttonPressedStr == "waveSolo3" || buttonPressedStr =="waveSolo4")
					{
						waveSoloRepeat = true;
						gameStarted = false;
						twoPlayers = false;
						consistP2 = false;
						middleSoloGame = false;
					}
					// vs is tested too, so a versus key started here runs as a single-player
					// gameStarted round. The two-player path is the -11 button below.
					if(buttonPressedStr == "30pts1" || buttonPressedStr == "30pts2" || buttonPressedStr == "30pts3" || buttonPressedStr == "30pts4" || vs)
					{
						middleSoloGame = false;
						gameStarted = true;
						waveSoloRepeat = false;
						consistWaveSolo = false;
						twoPlayers = false;
						consistP2 = false;
					}
					if(buttonPressedStr == "final")
					{
						finalGame = true;
						middleSoloGame = false;
						gameStarted = false;
						waveSoloRepeat = false;
						consistWaveSolo = false;
						twoPlayers = false;
						consistP2 = false;
					}
					entireMenu.animation.Play("@ModeToScore");
				}
				// Leaving the score screen restarts the menu music that Play stopped, banks the
				// earned coins, resets the firework and result state, and saves.
				if(buttonPressed.id == -10)
				{
					int p = 0;
					p = Random.Range(0,5);
					if(p == 2 || p == 4 || p == 3)
					{
						appnextAndroid.showPopupInActivity("YOUR_APPNEXT_PLACEMENT_ID");
					}
					if(!muteSound){PlaySound(0, false, 1);}
					if(!muteSound){PlaySound(4, true, 0.5f);}
					coinsScript.EarnCoins(scoreScript.coinsEarned);
					fireworkScript.once = false;
					fireworkScript.timer = 0;
					fireworkScript.scoreScript.passed = false;
					fireworkScript.scoreScript.notPassed = false;
					ResetScore();
					consistP2 = false;
					pts = false;
					vs = false;
					waveSolo = false;
					middleSolo = false;
					final = false;
					waves = 0;
					entireMenu.animation.Play("@ScoreToChallenges");
					SaveGame();
				}
				// While a versus key is chosen, the two-player button is shown and clickable. Any
				// other key, including the empty one after ResetScore, hides it and turns its
				// collider off.
				if(buttonPressedStr == "versus1" || buttonPressedStr == "versus2" || buttonPressedStr == "versus3" || buttonPressedStr == "versus4" || buttonPressedStr == "versus5")
				{
					twoPLayersGO.renderer.enabled = true;
					twoPLayersGO.collider.enabled = true;
					// Starts a two-player match with twoPlayers set. waves, reset to 0 on the
					// score screen, then counts turns: 0 is player one and 1 is player two.
					if(buttonPressed.id == -11)
					{
						cameraInMenu.GetComponent<Camera>().enabled = false;
						DisableSound();
						entireMenu.animation.Play("@ModeToScore");
						pts = false;
						vs = false;
						waveSolo = false;
						middleSolo = false;
						final = false;
						twoPlayers = true;
						consistP2 = true;
						player2Playing = false;
						gameStarted = false;
					}
				}
				else
				{
					twoPLayersGO.renderer.enabled = false;
					twoPLayersGO.collider.enabled = false;
				}
			}
		}
		// Builds the round on the first frame a round flag is set. Later frames skip this until a
		// teardown clears once.
		if(gameStarted || twoPlayers || waveSoloRepeat || middleSoloGame || finalGame)
		{
			if(!once)
			{
				PtsSolo();
				once = true;
			}
		}
		// Middle solo. For example, starting at side 0, the 12th shot switches randomStartPos to 1
		// and sets middlePassFromHoop. From the next frame the side-1 branch waits for shot 25,
		// counts a little over 3 s, stores the result and hands over to permitDestroy. update
		// stays false in this mode, so switching the side does not move the camera.
		if(update2)
		{
			if(randomStartPos == 0)
			{
				if(!middlePassFromHoop)
				{	
					if(hudScript.counterShot >= 12)
					{
						randomStartPos = 1;
						middlePassFromHoop = true;
	
					}
				}
				else
				{
					if(hudScript.counterShot >= 25)
					{
						if(timeToSeeScore <= 3)
						{
							timeToSeeScore += Time.deltaTime;
						}
						else
						{
							SaveDataInGame(hudScript.score, hudScript.timerGameInt, hudScript.reservePrefectsAcumulated);
							timeToSeeScore = 0;
							permitDestroy = true;
							middlePassFromHoop = false;
							update2 = false;
						}
					
					}
				}
			}
			else
			{
				if(randomStartPos == 1)
				{
					if(!middlePassFromHoop)
					{	
						if(hudScript.counterShot >= 12)
						{
							randomStartPos = 0;
							middlePassFromHoop = true;
		
						}
					}
					else
					{
						if(hudScript.counterShot >= 25)
						{
							if(timeToSeeScore <= 3)
							{
								timeToSeeScore += Time.deltaTime;
							}
							else
							{
								SaveDataInGame(hudScript.score, hudScript.timerGameInt, hudScript.reservePrefectsAcumulated);
								timeToSeeScore = 0;
								permitDestroy = true;
								middlePassFromHoop = false;
								update2 = false;
							}
						
						}
					}
				}
			}
		}
		
		// Walking-camera rounds: only the chosen hoop's colliders take shots, and the camera moves
		// one station every five shots.
		if(update)
		{
			if(randomStartPos == 0)
			{
				for(int i = 0; i < colliderHoop2.Count; i++)
				{
					colliderHoop2[i].gameObject.collider.enabled = false;
					colliderHoop1[i].gameObject.collider.enabled = true;
				}
				// Corner 0 walks listPos1[0] to [4], and corner 1 walks [4] to [0]. At shared
				// bounds, such as shot 10, both ranges match and the later assignment wins, so
				// shot 10 already puts the camera at the next station.
				if(randomStartCorner == 0)
				{
					if(hudScript.counterShot >= 5 && hudScript.counterShot <= 10)
					{
						provisionalCamera.transform.position = listPos1[1].position;
					}
					if(hudScript.counterShot >= 10 && hudScript.counterShot <= 15)
					{
						provisionalCamera.transform.position = listPos1[2].position;
					}
					if(hudScript.counterShot >= 15 && hudScript.counterShot <= 20)
					{
						provisionalCamera.transform.position = listPos1[3].position;
					}
					if(hudScript.counterShot >= 20 && hudScript.counterShot <= 25)
					{
						provisionalCamera.transform.position = listPos1[4].position;
					}
				}
				if(randomStartCorner == 1)
				{
					if(hudScript.counterShot >= 5 && hudScript.counterShot <= 10)
					{
						provisionalCamera.transform.position = listPos1[3].position;
					}
					if(hudScript.counterShot >= 10 && hudScript.counterShot <= 15)
					{
						provisionalCamera.transform.position = listPos1[2].position;
					}
					if(hudScript.counterShot >= 15 && hudScript.counterShot <= 20)
					{
						provisionalCamera.transform.position = listPos1[1].position;
					}
					if(hudScript.counterShot >= 20 && hudScript.counterShot <= 25)
					{
						provisionalCamera.transform.position = listPos1[0].position;
					}
				}
			}
			
			// The same walk for the second hoop, using listPos2 and colliderHoop2.
			if(randomStartPos == 1)
			{
				for(int i = 0; i < colliderHoop1.Count; i++)
				{
					colliderHoop1[i].gameObject.collider.enabled = false;
					colliderHoop2[i].gameObject.collider.enabled = true;
				}
				if(randomStartCorner == 0)
				{
					if(hudScript.counterShot >= 5 && hudScript.counterShot <= 10)
					{
						provisionalCamera.transform.position = listPos2[1].position;
					}
					if(hudScript.counterShot >= 10 && hudScript.counterShot <= 15)
					{
						provisionalCamera.transform.position = listPos2[2].position;
					}
					if(hudScript.counterShot >= 15 && hudScript.counterShot <= 20)
					{
						provisionalCamera.transform.position = listPos2[3].position;
					}
					if(hudScript.counterShot >= 20 && hudScript.counterShot <= 25)
					{
						provisionalCamera.transform.position = listPos2[4].position;
					}
				}
				if(randomStartCorner == 1)
				{
					for(int i = 0; i < colliderHoop2.Count; i++)
					{
						colliderHoop1[i].gameObject.collider.enabled = false;
						colliderHoop2[i].gameObject.collider.enabled = true;
					}
					if(hudScript.counterShot >= 5 && hudScript.counterShot <= 10)
					{
						provisionalCamera.transform.position = listPos2[3].position;
					}
					if(hudScript.counterShot >= 10 && hudScript.counterShot <= 15)
					{
						provisionalCamera.transform.position = listPos2[2].position;
					}
					if(hudScript.counterShot >= 15 && hudScript.counterShot <= 20)
					{
						provisionalCamera.transform.position = listPos2[1].position;
					}
					if(hudScript.counterShot >= 20 && hudScript.counterShot <= 25)
					{
						provisionalCamera.transform.position = listPos2[0].position;
					}
				}
			}
			// Phase one of the end-of-round sequence. After 25 shots, wait a little over 3 s,
			// store the result, then hand over to permitDestroy, which alone counts from then on.
			// Each mode flag has its own copy of this wait.
			if(hudScript.counterShot >= 25 && !permitDestroy)
			{
				if(finalGame)
				{
					if(timeToSeeScore <= 3)
					{
						timeToSeeScore += Time.deltaTime;
					}
					else
					{
						SaveDataInGame(hudScript.score, hudScript.timerGameInt, hudScript.reservePrefectsAcumulated);
						timeToSeeScore = 0;
						permitDestroy = true;
					}
				}
				if(gameStarted)
				{
					if(timeToSeeScore <= 3)
					{
						timeToSeeScore += Time.deltaTime;
					}
					else
					{
						SaveDataInGame(hudScript.score, hudScript.timerGameInt, hudScript.reservePrefectsAcumulated);
						timeToSeeScore = 0;
						permitDestroy = true;
					}
				}
				// In a two-player match the first turn (waves 0) stores player one's result and
				// the second (waves 1) stores player two's. waves is only advanced in the teardown
				// below.
				if(twoPlayers)
				{
					if(timeToSeeScore <= 3)
					{
						timeToSeeScore += Time.deltaTime;
					}
					else
					{
						if(waves == 0)
						{
							SaveDataInGame(hudScript.score, hudScript.timerGameInt, hudScript.reservePrefectsAcumulated);
							timeToSeeScore = 0;
							permitDestroy = true;
						}
						if(waves == 1)
						{	
							SaveDataInGameP2(hudScript.score, hudScript.timerGameInt, hudScript.reservePrefectsAcumulated);
							timeToSeeScore = 0;
							permitDestroy = true;
						}
	
					}
				}
				if(waveSoloRepeat)
				{
					if(timeToSeeScore <= 3)
					{
						timeToSeeScore += Time.deltaTime;
					}
					else
					{
						SaveDataInGame(hudScript.score, hudScript.timerGameInt, hudScript.reservePrefectsAcumulated);
						timeToSeeScore = 0;
						permitDestroy = true;
					}
				}

				
			}
		}
		
		// Phase two: the HUD is told that the score is being saved, and after another wait of a
		// little over 3 s the round is torn down according to its flag. timeToSeeScore was reset
		// at the handover, so teardown comes about six seconds after the 25th shot.
		if(permitDestroy)
		{
			hudScript.savingScore = true;
			if(timeToSeeScore <= 3)
			{
				
				timeToSeeScore += Time.deltaTime;
			}
			else
			{
				if(finalGame)
				{
					// In the final, waves counts rounds played. Destroyer only clears finalGame
					// once waves reaches 5 (the HUD's exit sets 6) while the final flag is still set.
					waves++;
					// Both branches call Destroyer. Its checks only clear finalGame once waves
					// reaches 5 while final is still set. Until then, Destroyer's clearing of once
					// lets the next frame build the next round.
					if(waves <= 4)
					{
						Destroyer();
					}
					else
					{
						Destroyer();
					}
					permitDestroy = false;
				}
				if(gameStarted)
				{
					Destroyer();
					permitDestroy = false;
				}
				if(middleSoloGame)
				{
					Destroyer();
					permitDestroy = false;
				}
				// Wave solo plays two rounds. After the first, waves is 1 and the flag stays set,
				// so a second round is built. After the second, waves is 2 and the flag is
				// cleared, which brings the menu back.
				if(waveSoloRepeat)
				{
					waves++;
					if(waves <= 1)
					{
					Destroyer();
					}
					else
					{
						Destroyer();
						waveSoloRepeat = false;
					}
					permitDestroy = false;
				}
				else
				{
					DestroyerP1();
					permitDestroy = false;
				}
				// After player one's turn, waves is 1 and Destroyer leaves twoPlayers set, so the
				// next frame builds player two's round. After the second turn, waves is 2 and the
				// match flag is cleared.
				if(twoPlayers)
				{
					waves++;
					if(waves <= 1)
					{
					Destroyer();
					}
					else
					{
						Destroyer();
						twoPlayers = false;
					}
				}
			}
		}
	}

	/// <summary>
	/// Each dialog has a Hide/Unhide pair. Besides deactivating the objects, the pair turns their
	/// colliders off or on, so a hidden dialog's buttons cannot catch a raycast.
	/// </summary>
	void Hide()
	{
		areYouSure.SetActiveRecursively(false);
		areYouSure.collider.enabled = false;
		yesButton.collider.enabled = false;
		noButton.collider.enabled = false;
	}

	void Unhide()
	{
		areYouSure.SetActiveRecursively(true);
		areYouSure.collider.enabled = true;
		yesButton.collider.enabled = true;
		noButton.collider.enabled = true;
	}

	void HideEnough()
	{
		notEnought.SetActiveRecursively(false);
		notEnought.collider.enabled = false;
		noNotEnought.collider.enabled = false;
	}

	void UnhideEnough()
	{
		notEnought.SetActiveRecursively(true);
		notEnought.collider.enabled = true;
		noNotEnought.collider.enabled = true;
	}

	void HideExit()
	{
		areYouSureExit.SetActiveRecursively(false);
		areYouSureExit.collider.enabled = false;
		yesButtonExit.collider.enabled = false;
		noButtonExit.collider.enabled = false;
	}

	void UnhideExit()
	{
		areYouSureExit.SetActiveRecursively(true);
		areYouSureExit.collider.enabled = true;
		yesButtonExit.collider.enabled = true;
		noButtonExit.collider.enabled = true;
	}
	
	/// <summary>
	/// Checks the coins again, so the confirmation opens only when the price can be paid.
	/// </summary>
	void AreYouSure(int i)
	{
		if(coinsScript.coins >= i)
		{
			Unhide();
		}
	}

	/// <summary>
	/// Flushes first, so that values stored in PlayerPrefs are written before Kill ends the process
	/// at once.
	/// </summary>
	void AreYouSureExit()
	{
		PreviewLabs.PlayerPrefs.Flush ();
		System.Diagnostics.Process.GetCurrentProcess().Kill();
		
	}

	/// <summary>
	/// Maps the stored buy button's Mode to its buyButton flag. It then destroys that button's
	/// object, closes the dialog and saves. A Mode outside buyButton1..16 sets no flag, but the
	/// object is still removed and the coins have already been charged.
	/// </summary>
	void DestroyBlock()
	{
		if(prevButtonPressed.Mode == "buyButton1")
		{
			buyButton1 = true;
		}
		if(prevButtonPressed.Mode == "buyButton2")
		{
			buyButton2 = true;
		}
		if(prevButtonPressed.Mode == "buyButton3")
		{
			buyButton3 = true;
		}
		if(prevButtonPressed.Mode == "buyButton4")
		{
			buyButton4 = true;
		}
		if(prevButtonPressed.Mode == "buyButton5")
		{
			buyButton5 = true;
		}
		if(prevButtonPressed.Mode == "buyButton6")
		{
			buyButton6 = true;
		}
		if(prevButtonPressed.Mode == "buyButton7")
		{
			buyButton7 = true;
		}
		if(prevButtonPressed.Mode == "buyButton8")
		{
			buyButton8 = true;
		}
		if(prevButtonPressed.Mode == "buyButton9")
		{
			buyButton9 = true;
		}
		if(prevButtonPressed.Mode == "buyButton10")
		{
			buyButton10 = true;
		}
		if(prevButtonPressed.Mode == "buyButton11")
		{
			buyButton11 = true;
		}
		if(prevButtonPressed.Mode == "buyButton12")
		{
			buyButton12 = true;
		}
		if(prevButtonPressed.Mode == "buyButton13")
		{
			buyButton13 = true;
		}
		if(prevButtonPressed.Mode == "buyButton14")
		{
			buyButton14 = true;
		}
		if(prevButtonPressed.Mode == "buyButton15")
		{
			buyButton15 = true;
		}
		if(prevButtonPressed.Mode == "buyButton16")
		{
			buyButton16 = true;
		}
		Destroy(prevButtonPressed.gameObject);
		Hide();
		yes = false;
		SaveGame();
	}

	/// <summary>
	/// Runs every frame during a round: it mutes the menu's listener, shows the playfield and
	/// blocks menu clicks.
	/// </summary>
	public void HideMenu()
	{
		audioList.active = false;
		scene.SetActiveRecursively(true);
		allowUsingMenu = false;
		giveTimeToChangeMenu = 0;
	}

	/// <summary>
	/// Runs every frame in the menu: it gives the view back to the menu camera and hides the
	/// playfield. It also restores allowUsingMenu, which the click handling needs.
	/// </summary>
	public void UnHideMenu()
	{
		cameraInMenu.GetComponent<Camera>().enabled  = true;
		scene.SetActiveRecursively(false);
		allowUsingMenu = true;
		audioList.active = true;
	}

	/// <summary>
	/// Builds one round from the current flags. It picks the side and corner, sets random hoop and
	/// court materials, and spawns the crowds, the play camera, the scorer's table and the rival.
	/// Everything except the rival goes into provisionalGo for teardown.
	/// </summary>
	void PtsSolo()
	{
		oncePlusScore = false;
		if(gameStarted || twoPlayers || waveSoloRepeat || finalGame)
		{
			// Random.Range with ints excludes the upper bound: (0,2) gives 0 or 1, (0,3) gives
			// 0..2, (4,6) gives 4 or 5, and (6,8) gives 6 or 7. These ranges match the asset slots
			// listed at the assets field.
			randomStartPos = Random.Range(0,2);
			randomStartCorner = Random.Range(0,2);
		}
		if(middleSoloGame)
		{
			randomStartPos = Random.Range(0,2);
		}
		hoopMtlRandom = Random.Range(0,2);
		courtMtlRandom = Random.Range(0,3);
		middleCrowdDecision = Random.Range(4,6);
		hoop2CrowdDecision = Random.Range(6,8);
		assets[0].renderer.material = hoopMaterials[hoopMtlRandom];
		assets[1].renderer.material = hoopMaterials[hoopMtlRandom];
		assets[2].renderer.material = courtMaterials2[courtMtlRandom];
		assets[3].renderer.material = courtMaterials[courtMtlRandom];
		provisionalMiddleCrowd = Instantiate(assets[middleCrowdDecision]) as GameObject;
		provisionalMiddleCrowd.transform.position = crowdPositions[0].position;
		provisionalGo.Add(provisionalMiddleCrowd);
		provisionalCamera = Instantiate(cameraInGame) as GameObject;
		provisionalGo.Add(provisionalCamera);
		// The instance is already tracked in provisionalGo, and the tagged object is what the
		// camera and HUD code use. Rounds are rebuilt on a frame after teardown, and Unity runs
		// Destroy at the end of the frame, so the old camera is gone by then.
		provisionalCamera = GameObject.FindWithTag("CameraInGame");
		hudScript = provisionalCamera.GetComponent<Hud>();
		if(gameStarted || twoPlayers || waveSoloRepeat || finalGame)
		{
			if(randomStartPos == 0)
			{
				provisionalTable = Instantiate(assets[9]) as GameObject;
				provisionalTable.transform.position = assets[11].transform.position;
				provisionalGo.Add(provisionalTable);
				provisionalHoopCrowd = Instantiate(assets[8]) as GameObject;
				provisionalHoopCrowd.transform.position = crowdPositions[2].position;
				provisionalGo.Add(provisionalHoopCrowd);
				if(randomStartCorner == 0)
				{
					provisionalCamera.transform.position = listPos1[0].position;
				}
				if(randomStartCorner == 1)
				{
					provisionalCamera.transform.position = listPos1[4].position;
				}
				// The final always uses the fixed rival texture. Versus rounds pick the texture by
				// modeChangeScript.nameVs, and an unmatched name keeps whatever texture rivelMtl
				// last had. The rival sits at posVs1 for side 0 and at posVs2 for side 1.
				if(buttonPressedStr == "final")
				{
					rivelMtl.mainTexture = michaelTxt;
					provisionalVs = Instantiate(rivalVs) as GameObject;
					provisionalVs.transform.position = posVs1.transform.position;
				}
				if(vs || twoPlayers)
				{
					if(modeChangeScript.nameVs == "mark")
					{
						rivelMtl.mainTexture = markTxt;
					}
					if(modeChangeScript.nameVs == "emma")
					{
						rivelMtl.mainTexture = emmaTxt;
					}
					if(modeChangeScript.nameVs == "johnny")
					{
						rivelMtl.mainTexture = johnnyTxt;
					}
					if(modeChangeScript.nameVs == "nick")
					{
						rivelMtl.mainTexture = nickTxt;
					}
					if(modeChangeScript.nameVs == "lenny")
					{
						rivelMtl.mainTexture = lennyTxt;
					}
					rivalVs.renderer.material = rivelMtl;
					provisionalVs = Instantiate(rivalVs) as GameObject;
					provisionalVs.transform.position = posVs1.transform.position;
				}
			}
		
			if(randomStartPos == 1)
			{
				provisionalTable = Instantiate(assets[10]) as GameObject;
				provisionalTable.transform.position = assets[12].transform.position;
				provisionalGo.Add(provisionalTable);
				provisionalHoopCrowd = Instantiate(assets[hoop2CrowdDecision]) as GameObject;
				provisionalHoopCrowd.transform.position = crowdPositions[1].position;
				provisionalGo.Add(provisionalHoopCrowd);
				if(randomStartCorner == 0)
				{
					provisionalCamera.transform.position = listPos2[0].position;
				}
				if(randomStartCorner == 1)
				{
					provisionalCamera.transform.position = listPos2[4].position;
				}
				if(buttonPressedStr == "final")
				{
					rivelMtl.mainTexture = michaelTxt;
					provisionalVs = Instantiate(rivalVs) as GameObject;
					provisionalVs.transform.position = posVs2.transform.position;
				}
				if(vs || twoPlayers)
				{
					if(modeChangeScript.nameVs == "mark")
					{
						rivelMtl.mainTexture = markTxt;
					}
					if(modeChangeScript.nameVs == "emma")
					{
						rivelMtl.mainTexture = emmaTxt;
					}
					if(modeChangeScript.nameVs == "johnny")
					{
						rivelMtl.mainTexture = johnnyTxt;
					}
					if(modeChangeScript.nameVs == "nick")
					{
						rivelMtl.mainTexture = nickTxt;
					}
					if(modeChangeScript.nameVs == "lenny")
					{
						rivelMtl.mainTexture = lennyTxt;
					}
					rivalVs.renderer.material = rivelMtl;
					provisionalVs = Instantiate(rivalVs) as GameObject;
					provisionalVs.transform.position = posVs2.transform.position;
				}
			}
		}
		// Middle solo spawns a crowd at both hoops and drives its shot flow through update2 rather
		// than the walking-camera block.
		if(middleSoloGame)
		{
			provisionalHoopCrowd = Instantiate(assets[8]) as GameObject;
			provisionalHoopCrowd.transform.position = crowdPositions[2].position;
			provisionalGo.Add(provisionalHoopCrowd);
			provisionalHoopCrowd2 = Instantiate(assets[hoop2CrowdDecision]) as GameObject;
			provisionalHoopCrowd2.transform.position = crowdPositions[1].position;
			provisionalGo.Add(provisionalHoopCrowd2);
			// Middle solo has no corner walk. The camera sits at listPos1[5], so that list needs
			// six entries. Both hoops take shots.
			provisionalCamera.transform.position = listPos1[5].position;
			for(int i = 0; i < colliderHoop1.Count; i++)
			{
				colliderHoop1[i].gameObject.collider.enabled = true;
				colliderHoop2[i].gameObject.collider.enabled = true;
			}
			update2 = true;
		}
		// The walking camera and the end-of-round wait in the update block apply only to these
		// four flags.
		if(gameStarted || twoPlayers || waveSoloRepeat || finalGame)
		{
			update = true;
		}
		
	}
	/// <summary>
	/// Full teardown: it destroys the round's objects and resets the per-round timers and once. It
	/// ends single rounds, and ends a multi-round mode only when waves shows its last round; the
	/// restored menu listener comes with each of those endings.
	/// </summary>
	void Destroyer()
	{
		if(provisionalGo != null)
		{
			for(int i = 0; i < provisionalGo.Count; i++)
			{
				Destroy(provisionalGo[i].gameObject);
			}
			provisionalGo.Clear();
		}
		// Here the rival is removed only while vs is set. DestroyerP1 removes it whenever one
		// exists.
		if(vs && rivalVs != null)
		{
			Destroy(provisionalVs);
		}
		once = false;
		update = false;
		update2 = false;
		timeToSeeScore = 0;
		if(middleSoloGame)
		{
			middleSoloGame = false;
			middleSolo = false;
			cameraInMenu.GetComponent<AudioListener>().enabled = true;
		}
		if(gameStarted)
		{
			gameStarted = false;
			
			cameraInMenu.GetComponent<AudioListener>().enabled = true;
		}
		// The match flag is only cleared on the last round: twoPlayers after the second turn, the
		// final after the fifth round or the HUD's exit.
		if(twoPlayers && waves == 2)
		{
			twoPlayers = false;
			cameraInMenu.GetComponent<AudioListener>().enabled = true;
		}
		if(final && waves >= 5)
		{
			finalGame = false;
			cameraInMenu.GetComponent<AudioListener>().enabled = true;
		}
	}
	/// <summary>
	/// Lighter teardown: it clears the spawned objects, the rival and the per-round state. It
	/// leaves every round flag and update2 alone, so the round flags still decide whether another
	/// round is built.
	/// </summary>
	void DestroyerP1()
	{
		if(provisionalGo != null)
		{
			for(int i = 0; i < provisionalGo.Count; i++)
			{
				
				Destroy(provisionalGo[i].gameObject);
			}
			provisionalGo.Clear();
		}
		if(rivalVs != null && provisionalVs != null)
		{
			Destroy(provisionalVs);
		}
		if(waveSoloRepeat)
		{
			consistWaveSolo = false;
			
		}
		once = false;
		update = false;
		timeToSeeScore = 0;
	}

	/// <summary>
	/// Final and wave rounds add up across rounds, guarded by oncePlusScore because this runs only
	/// once per round, and the wave totals follow. Other modes overwrite the stored result.
	/// </summary>
	public void SaveDataInGame(int score, int timer, int perfects)
	{
		if(finalGame || waveSoloRepeat)
		{
			if(!oncePlusScore)
			{
				scoreSaved += score;
				timerSaved += timer;
				perfectsSaved += perfects;
				PlusForWaves();
				oncePlusScore = true;
			}
		}
		else
		{
			scoreSaved = score;
			timerSaved = timer;
			perfectsSaved = perfects;
		}
	}

	/// <summary>
	/// Player two's values always overwrite. Only wave keys refresh the combined wave totals.
	/// </summary>
	public void SaveDataInGameP2(int score, int timer, int perfects)
	{
		scoreSaved2 = score;
		timerSaved2 = timer;
		perfectsSaved2 = perfects;
		if(buttonPressedStr == "waveSolo" || buttonPressedStr == "waveSolo2" || buttonPressedStr == "waveSolo3" || buttonPressedStr =="waveSolo4")
		{
			PlusForWaves();
		}
	}

	/// <summary>
	/// Combined totals of both stored results. For example, scoreSaved 20 and scoreSaved2 0 give
	/// plusScoreWave 20.
	/// </summary>
	void PlusForWaves()
	{
		plusScoreWave = scoreSaved + scoreSaved2;
		plusTimeWave = timerSaved + timerSaved2;
	}

	/// <summary>
	/// Also empties buttonPressedStr, so the two-player button stays hidden until another challenge
	/// is chosen.
	/// </summary>
	public void ResetScore()
	{
		scoreSaved = 0;
		buttonPressedStr = string.Empty;
		timerSaved = 0;
		perfectsSaved = 0;
		scoreSaved2 = 0;
		timerSaved2 = 0;
		perfectsSaved2 = 0;
		plusTimeWave = 0;
		plusScoreWave = 0;

	}

	/// <summary>
	/// The keys must match LoadGame's one for one. Flush writes the values out now rather than at a
	/// later point.
	/// </summary>
	void SaveGame()
	{
		PreviewLabs.PlayerPrefs.SetInt("coins", coinsScript.coins);
		PreviewLabs.PlayerPrefs.SetBool("buyButton1", buyButton1);
		PreviewLabs.PlayerPrefs.SetBool("buyButton2", buyButton2);
		PreviewLabs.PlayerPrefs.SetBool("buyButton3", buyButton3);
		PreviewLabs.PlayerPrefs.SetBool("buyButton4", buyButton4);
		PreviewLabs.PlayerPrefs.SetBool("buyButton5", buyButton5);
		PreviewLabs.PlayerPrefs.SetBool("buyButton6", buyButton6);
		PreviewLabs.PlayerPrefs.SetBool("buyButton7", buyButton7);
		PreviewLabs.PlayerPrefs.SetBool("buyButton8", buyButton8);
		PreviewLabs.PlayerPrefs.SetBool("buyButton9", buyButton9);
		PreviewLabs.PlayerPrefs.SetBool("buyButton10", buyButton10);
		PreviewLabs.PlayerPrefs.SetBool("buyButton11", buyButton11);
		PreviewLabs.PlayerPrefs.SetBool("buyButton12", buyButton12);
		PreviewLabs.PlayerPrefs.SetBool("buyButton13", buyButton13);
		PreviewLabs.PlayerPrefs.SetBool("buyButton14", buyButton14);
		PreviewLabs.PlayerPrefs.SetBool("buyButton15", buyButton15);
		PreviewLabs.PlayerPrefs.SetBool("buyButton16", buyButton16);
		PreviewLabs.PlayerPrefs.Flush();
	}

	void LoadGame()
	{
		loadedCoins = PreviewLabs.PlayerPrefs.GetInt("coins");
		buyButton1 = PreviewLabs.PlayerPrefs.GetBool("buyButton1");
		buyButton2 = PreviewLabs.PlayerPrefs.GetBool("buyButton2");
		buyButton3 = PreviewLabs.PlayerPrefs.GetBool("buyButton3");
		buyButton4 = PreviewLabs.PlayerPrefs.GetBool("buyButton4");
		buyButton5 = PreviewLabs.PlayerPrefs.GetBool("buyButton5");
		buyButton6 = PreviewLabs.PlayerPrefs.GetBool("buyButton6");
		buyButton7 = PreviewLabs.PlayerPrefs.GetBool("buyButton7");
		buyButton8 = PreviewLabs.PlayerPrefs.GetBool("buyButton8");
		buyButton9 = PreviewLabs.PlayerPrefs.GetBool("buyButton9");
		buyButton10 = PreviewLabs.PlayerPrefs.GetBool("buyButton10");
		buyButton11 = PreviewLabs.PlayerPrefs.GetBool("buyButton11");
		buyButton12 = PreviewLabs.PlayerPrefs.GetBool("buyButton12");
		buyButton13 = PreviewLabs.PlayerPrefs.GetBool("buyButton13");
		buyButton14 = PreviewLabs.PlayerPrefs.GetBool("buyButton14");
		buyButton15 = PreviewLabs.PlayerPrefs.GetBool("buyButton15");
		buyButton16 = PreviewLabs.PlayerPrefs.GetBool("buyButton16");
	}
	
	/// <summary>
	/// Takes the first idle channel. When every channel is busy, the sound is dropped and not
	/// queued. id must be a valid index into clips.
	/// </summary>
	public void PlaySound(int id, bool loop, float vol)
	{
		int i = FindChannel ();
		if (i == -1) {
						return;
		}
		_channels[i].clip = clips[id];
		_channels [i].loop = loop;
		_channels [i].volume = vol;
		_channels [i].Play();
	}
	
	/// <summary>
	/// Returns the lowest idle channel, or -1. A looping clip keeps its channel busy, which leaves
	/// one fewer channel for effects.
	/// </summary>
	public int FindChannel ()
	{
		for(int i = 0; i < channelCount; ++i)
		{
			if(!_channels[i].isPlaying)
			{
				return i;
			}
		}
		return -1;
	}

	/// <summary>
	/// Stops every channel, including the looping track.
	/// </summary>
	public void DisableSound()
	{
		for (int i = 0; i < channelCount; ++i) {			
			_channels[i].Stop();
		}
	}

	/// <summary>
	/// Calls Play on every channel, so each one restarts its last clip with its last loop setting,
	/// one-shot effects included.
	/// </summary>
	public void ResumeSound()
	{
		for (int i = 0; i < channelCount; ++i) {			
			_channels[i].Play();		
			}
	}

	/// <summary>
	/// Draws the mute toggle only in the menu, when none of the round flags read through
	/// scoreScript.buttonScript is set. The 45×45 button sits 50 px from the right edge, and its
	/// icon shows the action the click will take.
	/// </summary>
	void OnGUI()
	{
		if(!scoreScript.buttonScript.gameStarted && !scoreScript.buttonScript.twoPlayers && !scoreScript.buttonScript.waveSoloRepeat && !scoreScript.buttonScript.finalGame && !scoreScript.buttonScript.middleSoloGame)
		{
			if(!muteSound)
			{
				skin1.button.normal.background = disableSoundInGame;
				skin1.button.hover.background = disableSoundInGame;
				if(GUI.Button(new Rect(Screen.width - 50, 1, 45, 45), string.Empty, skin1.button))
				{
					muteSound = !muteSound;
					DisableSound();
					
				}
			}
			else
			{
				skin1.button.normal.background = enableSoundInGame;
				skin1.button.hover.background = enableSoundInGame;
				if(GUI.Button(new Rect(Screen.width - 50, 1, 45, 45), string.Empty, skin1.button))
				{
					muteSound = !muteSound;
					ResumeSound();
				}
			}
		}
	}
}
