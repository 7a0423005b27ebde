/*
 * Runs one timed round of a shooting game and draws its on-screen interface. Start reads
 * difficulty flags from the scene's ButtonManipulator to set the accuracy marker's speed, and adds
 * four audio sources. Update then runs a countdown, a 60-second round clock, click-to-throw shots
 * with a one-second cooldown, and the marker's back-and-forth sweep, and it grades each shot by
 * where the marker stood. OnGUI reads the same fields (mover, the grade flags, the streak and the
 * clocks) to draw one of three fixed-resolution layouts, and it handles the pause, mute and exit
 * buttons. When the clock runs out, Update waits about three seconds, passes score, time and best
 * streak to ButtonManipulator and sets its permitDestroy flag, which halts the gameplay part of
 * Update.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Hud : MonoBehaviour {
	/// <summary>
	/// Found by tag in Start, so any Inspector value is overwritten. buttonsScript is its
	/// ButtonManipulator, which holds the mode flags, wave index, mute state and the save methods
	/// this HUD calls.
	/// </summary>
	public GameObject buttonManipulator;
	public ButtonManipulator buttonsScript;
	/// <summary>
	/// Hidden while a shot's one-second cooldown runs and shown again when it ends.
	/// </summary>
	public GameObject hands;
	/// <summary>
	/// Filled by the raycast of each click; only the layer of its collider is read.
	/// </summary>
	private RaycastHit hit;

	//INGAME INTERFAZ
	public Texture2D cover,GetPrepared;
	/// <summary>
	/// Taken from Screen.currentResolution once in Start. OnGUI draws its layout only when this
	/// pair exactly matches 1280x720, 1024x600 or 800x480.
	/// </summary>
	public int resolutionWidth, resolutionHeight;
	public Texture2D shootTxt,perfectTxt,goodTxt,ouchTxt;
	public Texture2D bar,exitInGame,disableSoundInGame,enableSoundInGame,pauseOn,pauseOff,cover1024;
	public Texture2D cover800;
	public Texture2D accuracyBar;
	//MOVE BAR
	public bool aiming;
	/// <summary>
	/// mover is the marker's horizontal pixel offset from screen centre. Update sweeps it between
	/// min and max (set to -100 and 85 in Start), and its value at the moment of a shot decides the
	/// grade.
	/// </summary>
	public float min,max;
	public float mover;
	public GameObject ball;
	/// <summary>
	/// Direction of the sweep: false moves mover up toward max, true moves it down toward min.
	/// </summary>
	private bool inMax;
	//timeSinceShot is used to cuente time to next shoot
	private float speed;
	/// <summary>
	/// While pressed is true the marker is frozen. It is held true during the countdown and the
	/// shot cooldown, and when it is true during play the shot gets graded.
	/// </summary>
	public bool pressed;
	/// <summary>
	/// canShoot gates click handling; cuente marks that the cooldown after a throw is running.
	/// </summary>
	private bool canShoot;
	private bool cuente;
	/// <summary>
	/// Seconds of countdown before play. Update counts it down to 1 and then sets it to 0, which
	/// also enables the sweep block.
	/// </summary>
	public float timerToStart;
	/// <summary>
	/// Seconds elapsed in the current cooldown; reset to 0 once it passes 1.
	/// </summary>
	private float timeSinceShot;
	/// <summary>
	/// Becomes true on the first frame after the countdown and is not cleared in this script. It
	/// also gates the ouch grade and the top banner.
	/// </summary>
	private bool started;
	
	//MOTIVATE PLAYER
	public int counterShot;
	/// <summary>
	/// shoot, perfect, good and ouch pick which banner OnGUI draws. A grade clears shoot and sets
	/// one of the others until the cooldown ends.
	/// </summary>
	private bool shoot;
	public bool perfect;
	public bool good;
	public bool ouch;
	/// <summary>
	/// Looked up by tag every frame while a shot is allowed, so its material follows counterShot.
	/// </summary>
	private GameObject ballInPreview;
	public Material specialBall,simpleBall;
	/// <summary>
	/// True only during the countdown; while it is set, OnGUI shows the "Starts in" text and the
	/// centred wave or player label.
	/// </summary>
	private bool goingToStart;
	/// <summary>
	/// Round clock in seconds. It is pinned to 60 during the countdown, then counted down by
	/// Update, and clamped to 0 once it drops below 1.
	/// </summary>
	private float timerGame;
	/// <summary>
	/// Whole seconds of timerGame, refreshed in OnGUI and read by Update when it saves.
	/// </summary>
	public int timerGameInt;
	/// <summary>
	/// skin3 draws the offset shadow copy of each label and skin1 the copy on top. skin2 draws the
	/// clock, the score and the pause button.
	/// </summary>
	public GUISkin skin1,skin2,skin3;
	/// <summary>
	/// Changed only through PlusScore; read for the score label and for the save.
	/// </summary>
	public int score;
	/// <summary>
	/// Makes sure each shot is graded once: the first grade sets it, and the end of the cooldown
	/// clears it.
	/// </summary>
	private bool oneCallToAcc;
	//PERFECTS COMBO
	public int puntosSeguidos;
	public bool showxPts;
	/// <summary>
	/// Longest run of perfects so far in this round; passed to the save.
	/// </summary>
	public int reservePrefectsAcumulated;
	/// <summary>
	/// Green text colour written into skin1's label style while a streak is showing.
	/// </summary>
	private Color32 color;
	//TEXT SHAKE
	private float shake;
	//PLAYER QUIT FROM GAME
	private bool quit;
	//PAUSE GAME
	private bool pause;
	//AUDIO
	public int channelCount; 
	/// <summary>
	/// One AudioSource per channel, added in Start; channelCount is forced to 4 there. PlaySound
	/// reuses whichever source is idle, so up to four sounds can overlap.
	/// </summary>
	private IList<AudioSource> _channels;
	
	/// <summary>
	/// Clips are played by index; this script plays 0 when the countdown begins and 1 when the
	/// round starts.
	/// </summary>
	public AudioClip[] clips;
	
	//SOUND FIVE PLAYS
	private bool onceSoundFiveback;
	
	//SAVE SCORE
	public bool savingScore;

	//Ad
	public bool countAd;
	
	// Use this for initialization
	void Start () {
		// Resets per-round state. onceSoundFiveback makes the countdown sound play only once.
		onceSoundFiveback=false;
		// Overrides any Inspector value, so the list built below always has four sources.
		channelCount = 4;
		_channels = new List<AudioSource>();
		// Expects an object tagged ButtonsManipulator to exist; its component supplies difficulty,
		// mode and mute state for the whole round.
		buttonManipulator = GameObject.FindWithTag("ButtonsManipulator");
		buttonsScript = buttonManipulator.GetComponent<ButtonManipulator>();
		// If several difficulty flags are on, the later check wins. If none is on, speed keeps its
		// default of 0 and the marker does not move.
		if(buttonsScript.easyScript.onOff){speed=350;}
		if(buttonsScript.normalScript.onOff){speed=550;}
		if(buttonsScript.proScript.onOff){speed=800;}
		score=0;
		counterShot=0;
		started=false;
		// The marker starts at the left end and sweeps right first, since inMax starts false.
		min=-100;mover=-100;max=85;
		// Six seconds, but the countdown stops at 1, so about five seconds pass and OnGUI shows 5
		// down to 1.
		timerToStart=6;
		puntosSeguidos=0;
		// Display resolution, not window size; OnGUI compares it exactly against its three
		// layouts.
		resolutionWidth=Screen.currentResolution.width;
		resolutionHeight=Screen.currentResolution.height;
		quit=false;
		pause=false;
		savingScore=false;
		// Adds the sources to this GameObject; FindChannel and the mute loop index them from 0 to
		// channelCount-1.
		for(var c=0;c<channelCount;c++){
			_channels.Add(gameObject.AddComponent<AudioSource>());
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Mirrors the shared mute flag onto every channel each frame, so a toggle made in OnGUI
		// takes effect on the next Update.
		if(buttonsScript.muteSound){
			for(var c=0;c<channelCount;c++){
				_channels[c].mute=true;
			}
		}else{
			for(var c=0;c<channelCount;c++){
				_channels[c].mute=false;
			}
		}
		//Checking if the game is going to start
		if(timerToStart>1){
			timerToStart-=Time.deltaTime;
			canShoot=false;
			pressed=true;
			goingToStart=true;
			timerGame=60;
			//SOUND  FIVE SECONDS FOR COUNTER
			if(!onceSoundFiveback && !buttonsScript.muteSound){
				PlaySound(0);
				onceSoundFiveback=true;
			}
		}
		
		else{
			// Runs once, on the first frame after the countdown. The start sound plays, shooting
			// opens, and clamping timerToStart to 0 lets the sweep block run.
			if(!started){
				if(!buttonsScript.muteSound)
					PlaySound(1);
				
				timerToStart=0;
				canShoot=true;
				pressed=false;
				shoot=true;
				goingToStart=false;
				started=true;
			}

			// The round clock stops once permitDestroy is set by the end-of-round save or by the
			// exit button.
			if(!buttonsScript.permitDestroy)
				timerGame-=Time.deltaTime;
			else{
			}
		}

		// Everything below, from shooting to the end-of-round save, stops once permitDestroy is
		// set.
		if(!buttonsScript.permitDestroy){
		if(canShoot){
			// Needs an object tagged BallPreview in the scene on every frame a shot is allowed.
			ballInPreview=GameObject.FindWithTag("BallPreview");
			// Shots with index 4, 9, 14, 19 and 24, which is every fifth ball, show the special
			// material in the preview, and the ball thrown from it is the special one (layer 10).
			if(counterShot==4 || counterShot==9 || counterShot==14 || counterShot==19 || counterShot==24)
			ballInPreview.renderer.material=specialBall;
			else
			ballInPreview.renderer.material=simpleBall;
			
			//PRESS OR PAUSE
			if(!pause)
			if(Input.GetMouseButtonDown(0)){
				// Uses this object's Camera. Only a hit whose collider is on layer 11 counts as a
				// shot press, and clicks are ignored while paused.
				Ray ray=camera.ScreenPointToRay(Input.mousePosition);
				if(Physics.Raycast(ray,out hit)){
					if(hit.collider.gameObject.layer==11){
						//RAFAGA OF 25 BALLS
						if(counterShot<=24){
							// Setting pressed in the same frame makes the sweep block further down
							// grade this shot against the current mover.
							pressed=true;
							// Spawns the ball 0.25 units ahead of this object, keeping the
							// prefab's rotation.
							GameObject thrown=(GameObject)Instantiate(ball,transform.position+transform.forward*0.25f,ball.transform.rotation);
							// The copy gets layer 10 and the special material only when the
							// preview currently shows that material.
							if(ballInPreview.renderer.material==specialBall){thrown.layer=10;thrown.renderer.material=specialBall;}
							hands.SetActiveRecursively(false);
							cuente=true;
							canShoot=false;
						}
						// Incremented for every accepted click, so the throw at index 24 leaves
						// the counter at 25.
						counterShot++;
					}
				}
			}
				
		//RAFAGA OF 25 BALLS
		}
		
		// Reaching 25 cancels the cooldown started by the last throw. canShoot then stays false
		// and pressed stays true for the rest of the round, so shooting ends with the marker
		// frozen.
		if(counterShot>=25)
			cuente=false;

		//CUENTE FOR NEX SHOOT
		if(cuente){
			// Holds pressed for one second of scaled time after a throw. While paused, timeScale
			// is 0, so this wait stops as well.
			if(timeSinceShot<1){
				pressed=true;
				timeSinceShot+=Time.deltaTime;
			}
			
			else{
				// Cooldown over: the hands return, shooting reopens, the grade flags clear back to
				// the shoot banner, and the next shot may be graded.
				pressed=false;
				hands.SetActiveRecursively(true);
				timeSinceShot=0; 
				cuente=false;
				canShoot=true;
				perfect=false;
				good=false;
				ouch=false;
				shoot=true;
				oneCallToAcc=false;
			}
		}
		
		//BAR MOVEMENT
		if(timerToStart<=0){
			if(!pressed){
				if(!inMax){
					// Moves right until mover passes max, then flips direction. The flipping frame
					// does not move the marker, so mover can overshoot by one step: at speed 550
					// and 60 fps a step is about 9.2, so mover may reach about 94.
					if(mover<=max)
						mover+=Time.deltaTime*speed;
					else
						inMax=true;
				}						
				if(inMax){
					// Moves left until mover falls below min, then flips back; mover can
					// undershoot min by one step in the same way.
					if(mover>=min)
						mover+=Time.deltaTime*-speed;
					else
						inMax=false;
				}
			}
			else{
				// The perfect band is -20 to 10 inclusive. For example, mover 5 scores a perfect,
				// extends the streak and may raise the best streak.
				if(mover<=10 && mover>=-20 && !oneCallToAcc){
					puntosSeguidos++;
					PerfectsAcumulated(puntosSeguidos);
					perfect=true;
					shoot=false;
					oneCallToAcc=true;
				}
				// The good band is -45 up to just under -20, or just over 10 up to 25. For
				// example, mover -30 gives good and breaks the streak.
				if(mover<-20 && mover>=-45 || mover>10 && mover<=25){
					if(!oneCallToAcc){
						puntosSeguidos=0;
						good=true;
						shoot=false;
						oneCallToAcc=true;
					}
				}
				// Anything farther out, within the sweep's reach, is ouch (for example mover 40).
				// The ouch grade also requires started.
				if(mover<-45 && mover>-200 || mover>25 && mover<250){
					shoot=false;
					if(started){
						if(!oneCallToAcc){
							puntosSeguidos=0;
							ouch=true;
							oneCallToAcc=true;
						}
					}
				}
			}	
		}
		//Checking the time for create the final popUp
		if(timerGame<1){
			// Each active mode waits on timeToSeeScore, a counter kept on ButtonManipulator, until
			// it passes 3 seconds. It then saves, resets the counter and sets permitDestroy.
			if(buttonsScript.finalGame==true){
				if(buttonsScript.timeToSeeScore<=3){buttonsScript.timeToSeeScore+=Time.deltaTime;}
				
				else{
					buttonsScript.SaveDataInGame(score,timerGameInt,reservePrefectsAcumulated);
					buttonsScript.timeToSeeScore=0;
					buttonsScript.permitDestroy=true;
				}
			}
			if(buttonsScript.middleSoloGame==true){
				if(buttonsScript.timeToSeeScore<=3){buttonsScript.timeToSeeScore+=Time.deltaTime;}
				
				else{
					buttonsScript.SaveDataInGame(score,timerGameInt,reservePrefectsAcumulated);
					buttonsScript.timeToSeeScore=0;
					buttonsScript.permitDestroy=true;
				}
			}
			if(buttonsScript.gameStarted==true){
				if(buttonsScript.timeToSeeScore<=3){buttonsScript.timeToSeeScore+=Time.deltaTime;}
				
				else{
					buttonsScript.SaveDataInGame(score,timerGameInt,reservePrefectsAcumulated);
					buttonsScript.timeToSeeScore=0;
					buttonsScript.permitDestroy=true;
				}
			}
			// Two-player mode saves by turn: waves 0 uses SaveDataInGame and waves 1 uses
			// SaveDataInGameP2.
			if(buttonsScript.twoPlayers==true){
				if(buttonsScript.timeToSeeScore<=3){buttonsScript.timeToSeeScore+=Time.deltaTime;}
				
				else{
					buttonsScript.timeToSeeScore=0;
					if(buttonsScript.waves==0){
						buttonsScript.SaveDataInGame(score,timerGameInt,reservePrefectsAcumulated);
						buttonsScript.permitDestroy=true;
					}
					if(buttonsScript.waves==1){
						buttonsScript.SaveDataInGameP2(score,timerGameInt,reservePrefectsAcumulated);
						buttonsScript.permitDestroy=true;	
					}
				}
			}
			if(buttonsScript.waveSoloRepeat==true){
				if(buttonsScript.timeToSeeScore<=3){buttonsScript.timeToSeeScore+=Time.deltaTime;}
				
				else{
					buttonsScript.SaveDataInGame(score,timerGameInt,reservePrefectsAcumulated);
					buttonsScript.timeToSeeScore=0;
					buttonsScript.permitDestroy=true;
				}
			}
			// Clamping stops the clock label from going negative.
			timerGame=0;
		}
		}
	}
	
	/// <summary>
	/// Keeps reservePrefectsAcumulated at the largest streak seen. For example, if the best is 3
	/// and the streak reaches 4, the best becomes 4.
	/// </summary>
	private void PerfectsAcumulated(int i){
		if(reservePrefectsAcumulated<puntosSeguidos)
			reservePrefectsAcumulated=puntosSeguidos;
	}
	
	/// <summary>
	/// Draws the HUD from the state Update leaves. Each large block below is tied to one exact
	/// screen resolution and draws the same elements with its own textures and positions.
	/// </summary>
	void OnGUI(){
		int time=0;
		// Whole seconds for the countdown text; for example, timerToStart 3.7 shows 3.
		time=Mathf.FloorToInt(timerToStart);
		// Also feeds the save in Update, which sees 0 here because timerGame is clamped to 0
		// before the save runs.
		timerGameInt=Mathf.FloorToInt(timerGame);
		
		
		//SAVING SCORE
		if(savingScore){
		// Each text is drawn twice: the skin3 copy, offset by 5 pixels, sits behind the skin1 copy
		// as a shadow.
		GUI.Label(new Rect((Screen.width/2)-170,(Screen.height/2)-100,500,100),"     Saving score...", skin3.label);
		GUI.Label(new Rect((Screen.width/2)-175,(Screen.height/2)-105,500,100),"     Saving score...", skin1.label);
		}
		
		//720p
		if(resolutionWidth==1280 && resolutionHeight==720){
		GUI.DrawTexture(new Rect(0,-2,Screen.width,120),cover);
		GUI.DrawTexture(new Rect((Screen.width/2)-98,55,200,20),bar);
		// With mover between -100 and 85 and a 20-pixel marker, the marker spans from centre-100
		// to centre+105, while the bar runs from centre-98 to centre+102.
		GUI.DrawTexture(new Rect((Screen.width/2)+mover,55,20,20),accuracyBar);
		//TIME TO START GAME
		if(goingToStart){
		GUI.Label(new Rect(Screen.width/2-95,95,350,250),"Starts in:"+time, skin3.label);
		GUI.Label(new Rect(Screen.width/2-100,90,350,250),"Starts in:"+time, skin1.label);
		
		//PLAYERS OR WAVE INDICATOR
		if(buttonsScript.twoPlayers==true || buttonsScript.waveSoloRepeat==true || buttonsScript.finalGame==true){
			if(buttonsScript.twoPlayers==true){if(buttonsScript.waves==0){
			GUI.Label(new Rect(Screen.width/2-70,150,350,250),"Player 1", skin3.label);
			GUI.Label(new Rect(Screen.width/2-75,145,350,250),"player 1", skin1.label);
			}}if(buttonsScript.twoPlayers==true){if(buttonsScript.waves==1){
			GUI.Label(new Rect(Screen.width/2-70,150,350,250),"Player 2", skin3.label);
			GUI.Label(new Rect(Screen.width/2-75,145,350,250),"player 2", skin1.label);
			}}
			if(buttonsScript.waveSoloRepeat==true){if(buttonsScript.waves==0){
			GUI.Label(new Rect(Screen.width/2-70,150,350,250)," Wave 1", skin3.label);
			GUI.Label(new Rect(Screen.width/2-75,145,350,250)," Wave 1", skin1.label);
			}else if(buttonsScript.waves==1){
			GUI.Label(new Rect(Screen.width/2-70,150,350,250)," Wave 2", skin3.label);
			GUI.Label(new Rect(Screen.width/2-75,145,350,250)," Wave 2", skin1.label);
			}}
			//OTHERS WAVES IN GAME
			if(buttonsScript.finalGame==true){if(buttonsScript.waves==0){
			GUI.Label(new Rect(Screen.width/2-70,150,350,250)," Wave 1", skin3.label);
			GUI.Label(new Rect(Screen.width/2-75,145,350,250)," Wave 1", skin1.label);
			}if(buttonsScript.waves==1){
			GUI.Label(new Rect(Screen.width/2-70,150,350,250)," Wave 2", skin3.label);
			GUI.Label(new Rect(Screen.width/2-75,145,350,250)," Wave 2", skin1.label);
			}if(buttonsScript.waves==2){
			GUI.Label(new Rect(Screen.width/2-70,150,350,250)," Wave 3", skin3.label);
			GUI.Label(new Rect(Screen.width/2-75,145,350,250)," Wave 3", skin1.label);
			}if(buttonsScript.waves==3){
			GUI.Label(new Rect(Screen.width/2-70,150,350,250)," Wave 4", skin3.label);
			GUI.Label(new Rect(Screen.width/2-75,145,350,250)," Wave 4", skin1.label);
			}if(buttonsScript.waves==4){
			GUI.Label(new Rect(Screen.width/2-70,150,350,250)," Wave 5", skin3.label);
			GUI.Label(new Rect(Screen.width/2-75,145,350,250)," Wave 5", skin1.label);
			}}
		}
		}
		
		//ON GAME
		else{
			//PLAYERS OR WAVE INDICATOR
			if(buttonsScript.twoPlayers==true||buttonsScript.waveSoloRepeat==true||buttonsScript.finalGame==true){
				if(buttonsScript.twoPlayers==true){if(buttonsScript.waves==0){
				GUI.Label(new Rect(20,Screen.height-65,350,250),"Player 1", skin3.label);
				GUI.Label(new Rect(15,Screen.height-70,350,250),"player 1", skin1.label);
				}}if(buttonsScript.twoPlayers==true){if(buttonsScript.waves==1){
				GUI.Label(new Rect(20,Screen.height-65,350,250),"Player 2", skin3.label);
				GUI.Label(new Rect(15,Screen.height-70,350,250),"player 2", skin1.label);
				}}
				if(buttonsScript.waveSoloRepeat==true){if(buttonsScript.waves==0){
				GUI.Label(new Rect(20,Screen.height-65,350,250)," Wave 1", skin3.label);
				GUI.Label(new Rect(15,Screen.height-70,350,250)," Wave 1", skin1.label);
				}else if(buttonsScript.waves==1){
				GUI.Label(new Rect(20,Screen.height-65,350,250)," Wave 2", skin3.label);
				GUI.Label(new Rect(15,Screen.height-70,350,250)," Wave 2", skin1.label);
				}}
				//OTHERS WAVES IN GAME
				if(buttonsScript.finalGame==true){if(buttonsScript.waves==0){
				GUI.Label(new Rect(20,Screen.height-65,350,250)," Wave 1", skin3.label);
				GUI.Label(new Rect(15,Screen.height-70,350,250)," Wave 1", skin1.label);
				}if(buttonsScript.waves==1){
				GUI.Label(new Rect(20,Screen.height-65,350,250)," Wave 2", skin3.label);
				GUI.Label(new Rect(15,Screen.height-70,350,250)," Wave 2", skin1.label);
				}if(buttonsScript.waves==2){
				GUI.Label(new Rect(20,Screen.height-65,350,250)," Wave 3", skin3.label);
				GUI.Label(new Rect(15,Screen.height-70,350,250)," Wave 3", skin1.label);
				}if(buttonsScript.waves==3){
				GUI.Label(new Rect(20,Screen.height-65,350,250)," Wave 4", skin3.label);
				GUI.Label(new Rect(15,Screen.height-70,350,250)," Wave 4", skin1.label);
				}if(buttonsScript.waves==4){
				GUI.Label(new Rect(20,Screen.height-65,350,250)," Wave 5", skin3.label);
				GUI.Label(new Rect(15,Screen.height-70,350,250)," Wave 5", skin1.label);
				}}
			}
		}
		//TIME INTERFAZ POSITION
		if(timerGame>20){
		GUI.Label(new Rect(160,50,100,50),""+timerGameInt, skin2.label);
		}else{}
		if(timerGame<=20 && timerGame>=10){
		GUI.Label(new Rect(175,50,100,50),""+timerGameInt, skin2.label);
		}else{}
		if(timerGame<=10){
		GUI.Label(new Rect(185,50,100,50),""+timerGameInt, skin2.label);
		}else{}

		//SCORE INTERFAZ POSITION
		if(score<=9){
		GUI.Label(new Rect(73,50,100,50),""+score, skin2.label);
		}
		else if(score>=10 && score<=19){
		GUI.Label(new Rect(65,50,100,50),""+score, skin2.label);
		}
		else if(score>=20){
		GUI.Label(new Rect(51,50,100,50),""+score, skin2.label);
		}
		//PERFECTS ACUMULATED
		if(puntosSeguidos!=0){
		//GREEN
		color.r=0;
		// Writes green into skin1's label style, which later skin1 labels also use.
		color.g=190;
		color.b=15;
		color.a=255;
		skin1.label.normal.textColor=color;
			if(puntosSeguidos<=10){
			GUI.Label(new Rect(Screen.width/2-20,90,250,100),"x"+puntosSeguidos, skin3.label);
			GUI.Label(new Rect(Screen.width/2-25,85,250,100),"x"+puntosSeguidos, skin1.label);
			}
			if(puntosSeguidos>=11 && puntosSeguidos<=20){
			// Integer Random.Range excludes its upper bound, so shake is 0 or 1 here, and 0 to 2
			// for streaks of 21 or more, which jitters the label.
			shake=Random.Range(0,2);
			GUI.Label(new Rect((Screen.width/2)-20+shake,90+shake,250,100),"x"+puntosSeguidos+"!", skin3.label);
			GUI.Label(new Rect((Screen.width/2)-25+shake,85+shake,250,100),"x"+puntosSeguidos+"!", skin1.label);
			}
			if(puntosSeguidos>=21){
			shake=Random.Range(0,3);
			GUI.Label(new Rect((Screen.width/2)-20+shake,90+shake,250,100),"x"+puntosSeguidos+"!!", skin3.label);
			GUI.Label(new Rect((Screen.width/2)-25+shake,85+shake,250,100),"x"+puntosSeguidos+"!!", skin1.label);
			}
		}else{}
		
		//PAUSE GAME
		if(GUI.Button(new Rect((Screen.width/2)+275,3,45,45),"",skin2.button)){
		pause=!pause;
		
		//CHARTBOOST INTERSTITIAL----------
		int randomValue=0;
		// The value is 0 to 4, so two of five values (2 and 4) show an interstitial ad on a press,
		// whether it pauses or resumes.
		randomValue=Random.Range(0,5);
		if(randomValue==2 || randomValue==4){
			ChartboostAndroid.showInterstitial(null);
		}
		//---------------------------------
		}
		// Runs every frame, so timeScale and the button's texture both follow the pause flag.
		if(pause){
		skin2.button.normal.background=pauseOn;
		Time.timeScale=0;
		}
		else{
		skin2.button.normal.background=pauseOff;
		Time.timeScale=1;
		}
		
		//EXIT FROM GAME
		if(GUI.Button(new Rect((Screen.width/2)+475,3,45,45),"",skin3.button)){
		buttonsScript.waves=6;
		buttonsScript.permitDestroy=true;
		buttonsScript.SaveDataInGame(-buttonsScript.scoreSaved,-buttonsScript.timerSaved,-buttonsScript.perfectsSaved);
		buttonsScript.SaveDataInGameP2(-buttonsScript.scoreSaved2,-buttonsScript.timerSaved2,-buttonsScript.perfectsSaved2);
		quit=true;
		}
		// quit is not cleared in this script, so the message stays for the rest of this HUD's
		// life.
		if(quit==true){
		GUI.Label(new Rect((Screen.width/2)-170,(Screen.height/2)-40,500,100),"going back to menu", skin3.label);
		GUI.Label(new Rect((Screen.width/2)-175,(Screen.height/2)-45,500,100),"going back to menu", skin1.label);
		}
		
		//DISABLE SOUND
		if(buttonsScript.muteSound==false){
		skin1.button.normal.background=disableSoundInGame;
		skin1.button.hover.background=disableSoundInGame;
		if(GUI.Button(new Rect((Screen.width/2)+375,3,45,45),"",skin1.button)){
			buttonsScript.muteSound=!buttonsScript.muteSound;
		}
		}
		else{
		//ENABLE SOUND
		skin1.button.normal.background=enableSoundInGame;
		skin1.button.hover.background=enableSoundInGame;
		if(GUI.Button(new Rect((Screen.width/2)+375,3,45,45),"",skin1.button)){
			buttonsScript.muteSound=!buttonsScript.muteSound;
		}
		}
		// Before play, GetPrepared fills the top; afterwards, whichever of shoot, perfect, good or
		// ouch is set is drawn in the same spot.
		if(!started)
			GUI.DrawTexture(new Rect((Screen.width/2)-95,5,200,50),GetPrepared);
		if(started==true){
			if(shoot==true){
			GUI.DrawTexture(new Rect((Screen.width/2)-75,5,150,50),shootTxt);
			}
			if(perfect==true){
			GUI.DrawTexture(new Rect((Screen.width/2)-75,5,150,50),perfectTxt);
			}
			if(good==true){
			GUI.DrawTexture(new Rect((Screen.width/2)-75,5,150,50),goodTxt);
			}
			if(ouch==true){
			GUI.DrawTexture(new Rect((Screen.width/2)-75,5,150,50),ouchTxt);
			}
		}
		}	
		//720p	

		
		
		//1024 RESOLUTION
		if(resolutionWidth==1024 && resolutionHeight==600){
		GUI.DrawTexture(new Rect(0,-2,Screen.width,125),cover1024);
		GUI.DrawTexture(new Rect((Screen.width/2)-98,55,200,20),bar);
		GUI.DrawTexture(new Rect((Screen.width/2)+mover,55,20,20),accuracyBar);
		//TIME TO START GAME
		if(goingToStart){
		GUI.Label(new Rect(Screen.width/2-95,95,350,250),"Starts in:"+time, skin3.label);
		GUI.Label(new Rect(Screen.width/2-100,90,350,250),"Starts in:"+time, skin1.label);
		
		//PLAYERS OR WAVE INDICATOR
		if(buttonsScript.twoPlayers==true || buttonsScript.waveSoloRepeat==true || buttonsScript.finalGame==true){
			if(buttonsScript.twoPlayers==true){if(buttonsScript.waves==0){
			GUI.Label(new Rect(Screen.width/2-70,150,350,250),"Player 1", skin3.label);
			GUI.Label(new Rect(Screen.width/2-75,145,350,250),"player 1", skin1.label);
			}}if(buttonsScript.twoPlayers==true){if(buttonsScript.waves==1){
			GUI.Label(new Rect(Screen.width/2-70,150,350,250),"Player 2", skin3.label);
			GUI.Label(new Rect(Screen.width/2-75,145,350,250),"player 2", skin1.label);
			}}
			if(buttonsScript.waveSoloRepeat==true){if(buttonsScript.waves==0){
			GUI.Label(new Rect(Screen.width/2-70,150,350,250)," Wave 1", skin3.label);
			GUI.Label(new Rect(Screen.width/2-75,145,350,250)," Wave 1", skin1.label);
			}else if(buttonsScript.waves==1){
			GUI.Label(new Rect(Screen.width/2-70,150,350,250)," Wave 2", skin3.label);
			GUI.Label(new Rect(Screen.width/2-75,145,350,250)," Wave 2", skin1.label);
			}}
			//OTHERS WAVES IN GAME
			if(buttonsScript.finalGame==true){if(buttonsScript.waves==0){
			GUI.Label(new Rect(Screen.width/2-70,150,350,250)," Wave 1", skin3.label);
			GUI.Label(new Rect(Screen.width/2-75,145,350,250)," Wave 1", skin1.label);
			}if(buttonsScript.waves==1){
			GUI.Label(new Rect(Screen.width/2-70,150,350,250)," Wave 2", skin3.label);
			GUI.Label(new Rect(Screen.width/2-75,145,350,250)," Wave 2", skin1.label);
			}if(buttonsScript.waves==2){
			GUI.Label(new Rect(Screen.width/2-70,150,350,250)," Wave 3", skin3.label);
			GUI.Label(new Rect(Screen.width/2-75,145,350,250)," Wave 3", skin1.label);
			}if(buttonsScript.waves==3){
			GUI.Label(new Rect(Screen.width/2-70,150,350,250)," Wave 4", skin3.label);
			GUI.Label(new Rect(Screen.width/2-75,145,350,250)," Wave 4", skin1.label);
			}if(buttonsScript.waves==4){
			GUI.Label(new Rect(Screen.width/2-70,150,350,250)," Wave 5", skin3.label);
			GUI.Label(new Rect(Screen.width/2-75,145,350,250)," Wave 5", skin1.label);
			}}
		}
		}
		
		//ON GAME
		else{
			//PLAYERS OR WAVE INDICATOR
			if(buttonsScript.twoPlayers==true||buttonsScript.waveSoloRepeat==true||buttonsScript.finalGame==true){
				if(buttonsScript.twoPlayers==true){if(buttonsScript.waves==0){
				GUI.Label(new Rect(20,Screen.height-65,350,250),"Player 1", skin3.label);
				GUI.Label(new Rect(15,Screen.height-70,350,250),"player 1", skin1.label);
				}}if(buttonsScript.twoPlayers==true){if(buttonsScript.waves==1){
				GUI.Label(new Rect(20,Screen.height-65,350,250),"Player 2", skin3.label);
				GUI.Label(new Rect(15,Screen.height-70,350,250),"player 2", skin1.label);
				}}
				if(buttonsScript.waveSoloRepeat==true){if(buttonsScript.waves==0){
				GUI.Label(new Rect(20,Screen.height-65,350,250)," Wave 1", skin3.label);
				GUI.Label(new Rect(15,Screen.height-70,350,250)," Wave 1", skin1.label);
				}else if(buttonsScript.waves==1){
				GUI.Label(new Rect(20,Screen.height-65,350,250)," Wave 2", skin3.label);
				GUI.Label(new Rect(15,Screen.height-70,350,250)," Wave 2", skin1.label);
				}}
				//OTHERS WAVES IN GAME
				if(buttonsScript.finalGame==true){if(buttonsScript.waves==0){
				GUI.Label(new Rect(20,Screen.height-65,350,250)," Wave 1", skin3.label);
				GUI.Label(new Rect(15,Screen.height-70,350,250)," Wave 1", skin1.label);
				}if(buttonsScript.waves==1){
				GUI.Label(new Rect(20,Screen.height-65,350,250)," Wave 2", skin3.label);
				GUI.Label(new Rect(15,Screen.height-70,350,250)," Wave 2", skin1.label);
				}if(buttonsScript.waves==2){
				GUI.Label(new Rect(20,Screen.height-65,350,250)," Wave 3", skin3.label);
				GUI.Label(new Rect(15,Screen.height-70,350,250)," Wave 3", skin1.label);
				}if(buttonsScript.waves==3){
				GUI.Label(new Rect(20,Screen.height-65,350,250)," Wave 4", skin3.label);
				GUI.Label(new Rect(15,Screen.height-70,350,250)," Wave 4", skin1.label);
				}if(buttonsScript.waves==4){
				GUI.Label(new Rect(20,Screen.height-65,350,250)," Wave 5", skin3.label);
				GUI.Label(new Rect(15,Screen.height-70,350,250)," Wave 5", skin1.label);
				}}
			}
		}
		//TIME INTERFAZ POSITION
		if(timerGame>20){
		GUI.Label(new Rect(145,55,100,50),""+timerGameInt, skin2.label);
		}else{}
		if(timerGame<=20 && timerGame>=10){
		GUI.Label(new Rect(159,55,100,50),""+timerGameInt, skin2.label);
		}else{}
		if(timerGame<=10){
		GUI.Label(new Rect(167,55,100,50),""+timerGameInt, skin2.label);
		}else{}

		//SCORE INTERFAZ POSITION
		if(score<=9){
		GUI.Label(new Rect(58,55,100,50),""+score, skin2.label);
		}
		else if(score>=10 && score<=19){
		GUI.Label(new Rect(48,55,100,50),""+score, skin2.label);
		}
		else if(score>=20){
		GUI.Label(new Rect(35,55,100,50),""+score, skin2.label);
		}
		//PERFECTS ACUMULATED
		if(puntosSeguidos!=0){
		//GREEN
		color.r=0;
		color.g=190;
		color.b=15;
		color.a=255;
		skin1.label.normal.textColor=color;
			if(puntosSeguidos<=10){
			GUI.Label(new Rect(Screen.width/2-20,90,250,100),"x"+puntosSeguidos, skin3.label);
			GUI.Label(new Rect(Screen.width/2-25,85,250,100),"x"+puntosSeguidos, skin1.label);
			}
			if(puntosSeguidos>=11 && puntosSeguidos<=20){
			shake=Random.Range(0,2);
			GUI.Label(new Rect((Screen.width/2)-20+shake,90+shake,250,100),"x"+puntosSeguidos+"!", skin3.label);
			GUI.Label(new Rect((Screen.width/2)-25+shake,85+shake,250,100),"x"+puntosSeguidos+"!", skin1.label);
			}
			if(puntosSeguidos>=21){
			shake=Random.Range(0,3);
			GUI.Label(new Rect((Screen.width/2)-20+shake,90+shake,250,100),"x"+puntosSeguidos+"!!", skin3.label);
			GUI.Label(new Rect((Screen.width/2)-25+shake,85+shake,250,100),"x"+puntosSeguidos+"!!", skin1.label);
			}
		}else{}
		
		// In this layout the pause button is at centre+175, the sound button at +275 and exit at
		// +375.
		if(GUI.Button(new Rect((Screen.width/2)+175,3,45,45),"",skin2.button)){
		pause=!pause;
		countAd=true;
		}
		if(pause){
			if(countAd){
				countAd=false;
			}
			skin2.button.normal.background=pauseOn;
			Time.timeScale=0;
		}
		else{
			skin2.button.normal.background=pauseOff;
			Time.timeScale=1;
		}
		//EXIT IN GAME
		if(GUI.Button(new Rect((Screen.width/2)+375,3,45,45),"",skin3.button)){
		buttonsScript.waves=6;
		buttonsScript.permitDestroy=true;
		buttonsScript.SaveDataInGame(-buttonsScript.scoreSaved,-buttonsScript.timerSaved,-buttonsScript.perfectsSaved);
		buttonsScript.SaveDataInGameP2(-buttonsScript.scoreSaved2,-buttonsScript.timerSaved2,-buttonsScript.perfectsSaved2);
		quit=true;
		}
		if(quit==true){
		GUI.Label(new Rect((Screen.width/2)-170,(Screen.height/2)-40,500,100),"going back to menu", skin3.label);
		GUI.Label(new Rect((Screen.width/2)-175,(Screen.height/2)-45,500,100),"going back to menu", skin1.label);
		}
		
		//DISABLE AND ENABLE SOUND
		if(buttonsScript.muteSound==false){
		skin1.button.normal.background=disableSoundInGame;
		skin1.button.hover.background=disableSoundInGame;
		if(GUI.Button(new Rect((Screen.width/2)+275,3,45,45),"",skin1.button)){
			buttonsScript.muteSound=!buttonsScript.muteSound;
		}
		}
		else{
		skin1.button.normal.background=enableSoundInGame;
		skin1.button.hover.background=enableSoundInGame;
		if(GUI.Button(new Rect((Screen.width/2)+275,3,45,45),"",skin1.button)){
			buttonsScript.muteSound=!buttonsScript.muteSound;
		}
		}
		if(!started)
			GUI.DrawTexture(new Rect((Screen.width/2)-95,5,200,50),GetPrepared);
		if(started==true){
			if(shoot==true){
			GUI.DrawTexture(new Rect((Screen.width/2)-75,5,150,50),shootTxt);
			}
			if(perfect==true){
			GUI.DrawTexture(new Rect((Screen.width/2)-75,5,150,50),perfectTxt);
			}
			if(good==true){
			GUI.DrawTexture(new Rect((Screen.width/2)-75,5,150,50),goodTxt);
			}
			if(ouch==true){
			GUI.DrawTexture(new Rect((Screen.width/2)-75,5,150,50),ouchTxt);
			}
		}
		}	
		//INTERFAZ 1024 OVER
		
		
		
		
		
		
		
		
		
		
		
		//INTERFAZ 800
		if(resolutionWidth==800 && resolutionHeight==480){
		GUI.DrawTexture(new Rect(0,-2,Screen.width,125),cover800);
		GUI.DrawTexture(new Rect((Screen.width/2)-98,55,200,20),bar);
		GUI.DrawTexture(new Rect((Screen.width/2)+mover,55,20,20),accuracyBar);
		//Time to start game
		if(goingToStart){
		GUI.Label(new Rect(Screen.width/2-95,95,350,250),"Starts in:"+time, skin3.label);
		GUI.Label(new Rect(Screen.width/2-100,90,350,250),"Starts in:"+time, skin1.label);
		
		//PLAYERS OR WAVE INDICATOR
		if(buttonsScript.twoPlayers==true || buttonsScript.waveSoloRepeat==true || buttonsScript.finalGame==true){
			if(buttonsScript.twoPlayers==true){if(buttonsScript.waves==0){
			GUI.Label(new Rect(Screen.width/2-70,150,350,250),"Player 1", skin3.label);
			GUI.Label(new Rect(Screen.width/2-75,145,350,250),"player 1", skin1.label);
			}}if(buttonsScript.twoPlayers==true){if(buttonsScript.waves==1){
			GUI.Label(new Rect(Screen.width/2-70,150,350,250),"Player 2", skin3.label);
			GUI.Label(new Rect(Screen.width/2-75,145,350,250),"player 2", skin1.label);
			}}
			if(buttonsScript.waveSoloRepeat==true){if(buttonsScript.waves==0){
			GUI.Label(new Rect(Screen.width/2-70,150,350,250)," Wave 1", skin3.label);
			GUI.Label(new Rect(Screen.width/2-75,145,350,250)," Wave 1", skin1.label);
			}else if(buttonsScript.waves==1){
			GUI.Label(new Rect(Screen.width/2-70,150,350,250)," Wave 2", skin3.label);
			GUI.Label(new Rect(Screen.width/2-75,145,350,250)," Wave 2", skin1.label);
			}}
			//OTHERS WAVES IN GAME
			if(buttonsScript.finalGame==true){if(buttonsScript.waves==0){
			GUI.Label(new Rect(Screen.width/2-70,150,350,250)," Wave 1", skin3.label);
			GUI.Label(new Rect(Screen.width/2-75,145,350,250)," Wave 1", skin1.label);
			}if(buttonsScript.waves==1){
			GUI.Label(new Rect(Screen.width/2-70,150,350,250)," Wave 2", skin3.label);
			GUI.Label(new Rect(Screen.width/2-75,145,350,250)," Wave 2", skin1.label);
			}if(buttonsScript.waves==2){
			GUI.Label(new Rect(Screen.width/2-70,150,350,250)," Wave 3", skin3.label);
			GUI.Label(new Rect(Screen.width/2-75,145,350,250)," Wave 3", skin1.label);
			}if(buttonsScript.waves==3){
			GUI.Label(new Rect(Screen.width/2-70,150,350,250)," Wave 4", skin3.label);
			GUI.Label(new Rect(Screen.width/2-75,145,350,250)," Wave 4", skin1.label);
			}if(buttonsScript.waves==4){
			GUI.Label(new Rect(Screen.width/2-70,150,350,250)," Wave 5", skin3.label);
			GUI.Label(new Rect(Screen.width/2-75,145,350,250)," Wave 5", skin1.label);
			}}
		}
		}
		
		//ON GAME
		else{
			//PLAYERS OR WAVE INDICATOR
			if(buttonsScript.twoPlayers==true||buttonsScript.waveSoloRepeat==true||buttonsScript.finalGame==true){
				if(buttonsScript.twoPlayers==true){if(buttonsScript.waves==0){
				GUI.Label(new Rect(20,Screen.height-65,350,250),"Player 1", skin3.label);
				GUI.Label(new Rect(15,Screen.height-70,350,250),"player 1", skin1.label);
				}}if(buttonsScript.twoPlayers==true){if(buttonsScript.waves==1){
				GUI.Label(new Rect(20,Screen.height-65,350,250),"Player 2", skin3.label);
				GUI.Label(new Rect(15,Screen.height-70,350,250),"player 2", skin1.label);
				}}
				if(buttonsScript.waveSoloRepeat==true){if(buttonsScript.waves==0){
				GUI.Label(new Rect(20,Screen.height-65,350,250)," Wave 1", skin3.label);
				GUI.Label(new Rect(15,Screen.height-70,350,250)," Wave 1", skin1.label);
				}else if(buttonsScript.waves==1){
				GUI.Label(new Rect(20,Screen.height-65,350,250)," Wave 2", skin3.label);
				GUI.Label(new Rect(15,Screen.height-70,350,250)," Wave 2", skin1.label);
				}}
				//OTHERS WAVES IN GAME
				if(buttonsScript.finalGame==true){if(buttonsScript.waves==0){
				GUI.Label(new Rect(20,Screen.height-65,350,250)," Wave 1", skin3.label);
				GUI.Label(new Rect(15,Screen.height-70,350,250)," Wave 1", skin1.label);
				}if(buttonsScript.waves==1){
				GUI.Label(new Rect(20,Screen.height-65,350,250)," Wave 2", skin3.label);
				GUI.Label(new Rect(15,Screen.height-70,350,250)," Wave 2", skin1.label);
				}if(buttonsScript.waves==2){
				GUI.Label(new Rect(20,Screen.height-65,350,250)," Wave 3", skin3.label);
				GUI.Label(new Rect(15,Screen.height-70,350,250)," Wave 3", skin1.label);
				}if(buttonsScript.waves==3){
				GUI.Label(new Rect(20,Screen.height-65,350,250)," Wave 4", skin3.label);
				GUI.Label(new Rect(15,Screen.height-70,350,250)," Wave 4", skin1.label);
				}if(buttonsScript.waves==4){
				GUI.Label(new Rect(20,Screen.height-65,350,250)," Wave 5", skin3.label);
				GUI.Label(new Rect(15,Screen.height-70,350,250)," Wave 5", skin1.label);
				}}
			}
		}
		//TIME INTERFAZ POSITION
		if(timerGame>20){
		GUI.Label(new Rect(147,56,100,50),""+timerGameInt, skin2.label);
		}else{}
		if(timerGame<=20 && timerGame>=10){
		GUI.Label(new Rect(161,56,100,50),""+timerGameInt, skin2.label);
		}else{}
		if(timerGame<=10){
		GUI.Label(new Rect(170,56,100,50),""+timerGameInt, skin2.label);
		}else{}

		//SCORE INTERFAZ POSITION
		if(score<=9){
		GUI.Label(new Rect(59,56,100,50),""+score, skin2.label);
		}
		else if(score>=10 && score<=19){
		GUI.Label(new Rect(51,56,100,50),""+score, skin2.label);
		}
		else if(score>=20){
		GUI.Label(new Rect(37,56,100,50),""+score, skin2.label);
		}
		//PERFECTS ACUMULATED
		if(puntosSeguidos!=0){
		//GREEN
		color.r=0;
		color.g=190;
		color.b=15;
		color.a=255;
		skin1.label.normal.textColor=color;
			if(puntosSeguidos<=10){
			GUI.Label(new Rect(Screen.width/2-20,80,250,100),"x"+puntosSeguidos, skin3.label);
			GUI.Label(new Rect(Screen.width/2-25,75,250,100),"x"+puntosSeguidos, skin1.label);
			}
			if(puntosSeguidos>=11 && puntosSeguidos<=20){
			shake=Random.Range(0,2);
			GUI.Label(new Rect((Screen.width/2)-20+shake,80+shake,250,100),"x"+puntosSeguidos+"!", skin3.label);
			GUI.Label(new Rect((Screen.width/2)-25+shake,75+shake,250,100),"x"+puntosSeguidos+"!", skin1.label);
			}
			if(puntosSeguidos>=21){
			shake=Random.Range(0,3);
			GUI.Label(new Rect((Screen.width/2)-20+shake,80+shake,250,100),"x"+puntosSeguidos+"!!", skin3.label);
			GUI.Label(new Rect((Screen.width/2)-25+shake,75+shake,250,100),"x"+puntosSeguidos+"!!", skin1.label);
			}
		}else{}
		
		if(GUI.Button(new Rect((Screen.width/2)+150,3,45,45),"",skin2.button)){
		pause=!pause;
		countAd=true;
		}
		if(pause){
		// Only this layout draws a pause caption while paused.
		GUI.Label(new Rect((Screen.width/2)-170,(Screen.height/2)-100,500,100),"             pause", skin3.label);
		GUI.Label(new Rect((Screen.width/2)-175,(Screen.height/2)-105,500,100),"             pause", skin1.label);
		skin2.button.normal.background=pauseOn;
		if(countAd){
				countAd=false;
		}
		Time.timeScale=0;
		}
		else{
		skin2.button.normal.background=pauseOff;
		Time.timeScale=1;
		}
		// Exit button for this layout; it does the same as the other two.
		if(GUI.Button(new Rect((Screen.width/2)+300,3,45,45),"",skin3.button)){
		buttonsScript.waves=6;
		buttonsScript.permitDestroy=true;
		buttonsScript.SaveDataInGame(-buttonsScript.scoreSaved,-buttonsScript.timerSaved,-buttonsScript.perfectsSaved);
		buttonsScript.SaveDataInGameP2(-buttonsScript.scoreSaved2,-buttonsScript.timerSaved2,-buttonsScript.perfectsSaved2);
		quit=true;
		}
		if(quit==true){
		GUI.Label(new Rect((Screen.width/2)-170,(Screen.height/2)-40,500,100),"going back to menu", skin3.label);
		GUI.Label(new Rect((Screen.width/2)-175,(Screen.height/2)-45,500,100),"going back to menu", skin1.label);
		}
		if(buttonsScript.muteSound==false){
		skin1.button.normal.background=disableSoundInGame;
		skin1.button.hover.background=disableSoundInGame;
		if(GUI.Button(new Rect((Screen.width/2)+225,3,45,45),"",skin1.button)){
			buttonsScript.muteSound=!buttonsScript.muteSound;
		}
		}
		else{
		skin1.button.normal.background=enableSoundInGame;
		skin1.button.hover.background=enableSoundInGame;
		if(GUI.Button(new Rect((Screen.width/2)+225,3,45,45),"",skin1.button)){
			buttonsScript.muteSound=!buttonsScript.muteSound;
		}
		}
		if(!started)
			GUI.DrawTexture(new Rect((Screen.width/2)-95,5,200,50),GetPrepared);
		if(started==true){
			if(shoot==true){
			GUI.DrawTexture(new Rect((Screen.width/2)-75,5,150,50),shootTxt);
			}
			if(perfect==true){
			GUI.DrawTexture(new Rect((Screen.width/2)-75,5,150,50),perfectTxt);
			}
			if(good==true){
			GUI.DrawTexture(new Rect((Screen.width/2)-75,5,150,50),goodTxt);
			}
			if(ouch==true){
			GUI.DrawTexture(new Rect((Screen.width/2)-75,5,150,50),ouchTxt);
			}
		}
		}	
		//800 OVER
		
		
	}
	
	/// <summary>
	/// Adds i to score with no clamp, so a negative i lowers it.
	/// </summary>
	public void PlusScore(int i){
		score+=i;
	}
	
	//AUDIO
	//PlaySound
	public void PlaySound(int id)
	{
		// Takes the first idle channel. If all four are busy, the sound is skipped rather than
		// cutting off one that is playing.
		var nextChannelId = FindChannel();
		if (nextChannelId == -1) return;
		
		// Mute is checked again here, so callers need not check it themselves.
		if(!buttonsScript.muteSound){
		
			_channels[nextChannelId].clip = clips[id];
			_channels[nextChannelId].Play();
		}
	}
	
	//SILENCE SOUNDS
	public void SilenceAudioSource(){
		// Stops every channel, including those mid-clip.
		for(var c=0;c<channelCount;c++){
			_channels[c].Stop();
		}
	}
	
	public void ResumeAudioSource(){
		// Replays the first idle channel with whatever clip it last held, and returns at once if
		// every channel is busy.
		var nextChannelId = FindChannel();
		if (nextChannelId == -1) return;
		_channels[nextChannelId].Play();
		
	}
	
	//FIND CHANEL FOR PLAY SEVERAL SOUNDS AT THE SAME TIME
	public int FindChannel()
	{
		// Scans in index order, so lower channels are reused first; -1 means no channel is free.
		for (int i = 0; i < channelCount; ++i)
		{
			if (_channels[i].isPlaying == false)
			{
				return i;
			}
		}
		
		return -1;
	}//END AUDIO
}
