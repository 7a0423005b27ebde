/*
 * Fills one score-screen TextMesh per instance, choosing what to show by id and reading every
 * value from the ButtonManipulator found in Start. Update runs the block for this id on every
 * frame and rewrites the text, so the label follows the shared state. The rival score lives in
 * vsScore and is only set by the id 10 block; ids 5, 6 and 11 read it through vsSombraScript. Ids
 * 5 and 6 also turn saved score, perfects, timer and difficulty into coinsEarned and the
 * passed/notPassed flags.
 */
using UnityEngine;


/// In this script are the id's of each object in score screen (you need check hud)
/// <summary>
/// 0 = mode
/// 1 = diff
/// 2 = score
/// 3 = perfects
/// 4 = plus
/// 5 = coins earned
/// 6 = result (passed / won)
/// 10 = score VS or column score
/// 11 = score Enemy
/// 20 = plus P2
/// 21 = perfects P2
/// </summary>

public class ScoreManipulator : MonoBehaviour {

	public GameObject buttonGO;
	public ButtonManipulator buttonScript;
	private TextMesh thisText;
	/// <summary>
	/// After Start, passed and notPassed are written only by the id 6 block, and always as a pair
	/// of opposite values.
	/// </summary>
	public bool passed;			
	public bool notPassed;		
	public int id;				
	/// <summary>
	/// Computed only by the id 5 block; other instances keep the 0 set in Start.
	/// </summary>
	public int coinsEarned;		
	/// <summary>
	/// Rolled only by the id 10 block, in versus or final mode.
	/// </summary>
	public int vsScore;			
	public GameObject vsScoreSombra;	
	public ScoreManipulator vsSombraScript;

	void Start () {
		passed = false;
		notPassed = false;
		coinsEarned = 0;
		// Only ids 5, 6 and 11 read the rival score, so only they need vsScoreSombra assigned.
		if (id == 11 || id == 6 || id == 5) {
			vsSombraScript = vsScoreSombra.GetComponent <ScoreManipulator> ();
		}
		buttonScript = buttonGO.GetComponent<ButtonManipulator> ();
		thisText = GetComponent<TextMesh> ();
		// Placeholder that stays until the first Update writes a value.
		thisText.text = "-";
	}

	void Update () {

		// When mode is null the dash from Start stays.
		if (id == 0 && buttonScript.mode != null) {
			thisText.text = buttonScript.mode;
		}

		if (id == 1 ) {
			thisText.text = buttonScript.diff;
		}

		// Both branches show scoreSaved, so id 2 shows the same value in every mode.
		if (id == 2) {
			if (buttonScript.buttonPressedStr == "waveSolo" || buttonScript.buttonPressedStr == "waveSolo2" || buttonScript.buttonPressedStr == "waveSolo3" || buttonScript.buttonPressedStr == "waveSolo4") {
				thisText.text = buttonScript.scoreSaved.ToString ();
			}

			else {
				thisText.text = buttonScript.scoreSaved.ToString();
			}
		}

		if (id == 3) {
			if (buttonScript.buttonPressedStr == "waveSolo" || buttonScript.buttonPressedStr == "waveSolo2" || buttonScript.buttonPressedStr == "waveSolo3" || buttonScript.buttonPressedStr == "waveSolo4") {
				// In wave modes the larger of the two perfects counts is shown, and a tie shows
				// perfectsSaved; for example 4 and 7 shows 7.
				if(buttonScript.perfectsSaved >= buttonScript.perfectsSaved2) {
					thisText.text = buttonScript.perfectsSaved.ToString ();
				}

				else {
					thisText.text = buttonScript.perfectsSaved2.ToString ();
				}
			}

			else {
				thisText.text = buttonScript.perfectsSaved.ToString();
			}
		}

		if (id == 4) {
			if (buttonScript.buttonPressedStr == "waveSolo" || buttonScript.buttonPressedStr == "waveSolo2" || buttonScript.buttonPressedStr == "waveSolo3" || buttonScript.buttonPressedStr == "waveSolo4") {

				// Wave modes show the bonus time only once the objective is reached, otherwise a
				// dash.
				if(buttonScript.scoreSaved >= buttonScript.objectivePts) {
					thisText.text = buttonScript.plusTimeWave.ToString ();
				}

				else {
					thisText.text = "-";
				}

			}

			else {

				// Other modes show timerSaved from 20 points up; a score of 19 shows 0 even with
				// time left.
				if (buttonScript.scoreSaved >= 20) {
					thisText.text = buttonScript.timerSaved.ToString ();
				} 

				else {
					thisText.text = "0";
				}
			}
		}

		if(id == 10) {
			// With a second player, id 10 shows that player's score instead of a rolled rival
			// score.
			if(buttonScript.consistP2) {
				thisText.text = buttonScript.scoreSaved2.ToString();
			}

			else if (buttonScript.buttonPressed != null) {
				// Outside versus and final modes the column is blanked.
				if(buttonScript.buttonPressedStr != "versus1" && buttonScript.buttonPressedStr != "versus2" && buttonScript.buttonPressedStr != "versus3" && buttonScript.buttonPressedStr != "versus4" && buttonScript.buttonPressedStr != "versus5" && buttonScript.buttonPressedStr != "final") {
					thisText.text = "";
				}

				else {


				// The rival score is drawn from the range for the pressed button's id. Int
				// Random.Range excludes the upper bound, so id 32 gives 10 to 15 and id 46 gives
				// 125 to 139. An id not listed keeps the previous vsScore. The roll runs on every
				// Update that reaches this branch.
				if(buttonScript.buttonPressed.id == 32) {
					vsScore = UnityEngine.Random.Range(10, 16);
				}

				if (buttonScript.buttonPressed.id == 33){
					vsScore = UnityEngine.Random.Range (17, 21);
				}
				
				if (buttonScript.buttonPressed.id == 34){
					vsScore = UnityEngine.Random.Range (15, 21);
				}
				
				if (buttonScript.buttonPressed.id == 45 || buttonScript.buttonPressed.id == 44) {
					vsScore = UnityEngine.Random.Range (22, 26);
				}
				
				if (buttonScript.buttonPressed.id == 43){
					vsScore = UnityEngine.Random.Range (25, 27);
				}
				
				if (buttonScript.buttonPressed.id == 46){
					vsScore = UnityEngine.Random.Range (125, 140);
				}
					// Set straight after the roll, so the text and vsScore match within a frame.
					thisText.text = vsScore.ToString();

				}
				
			}

			
			
		}

		if (id == 11) {
			if(buttonScript.buttonPressedStr == "versus1" || buttonScript.buttonPressedStr == "versus2" || buttonScript.buttonPressedStr == "versus3" || buttonScript.buttonPressedStr == "versus4" || buttonScript.buttonPressedStr == "versus5" || buttonScript.buttonPressedStr == "final") {
				if(buttonScript.consistP2) {
					thisText.text = buttonScript.scoreSaved2.ToString ();
				}					
				
				else {
					// Against the AI, the rival's score is read from vsSombraScript's vsScore.
					thisText.text = vsSombraScript.vsScore.ToString();
				}
			}
			
			else {
				thisText.text = "";
			}
			
		}

		// Ids 20 and 21 are filled only when a second player takes part and are blank otherwise.
		if (id == 20) {
			if(buttonScript.consistP2) {
				thisText.text = buttonScript.timerSaved2.ToString ();
			}
			else {
				thisText.text = "";
			}
		}

		if (id == 21) {
			if(buttonScript.consistP2) {
				thisText.text = buttonScript.perfectsSaved2.ToString ();
			}
			else {
				thisText.text = "";
			}
		}


		if (id == 5) {
			// Coins are counted only in single-player games; with a second player the label is
			// blank. Each mode block below assigns coinsEarned, and the text is set once at the
			// end.
			if (buttonScript.consistP2 == false) {
				if(buttonScript.buttonPressedStr == "versus1" || buttonScript.buttonPressedStr == "versus2" || buttonScript.buttonPressedStr == "versus3" || buttonScript.buttonPressedStr == "versus4" || buttonScript.buttonPressedStr == "versus5" || buttonScript.buttonPressedStr == "final") {
					// The player must reach or beat the rival's score. Then the coins are score
					// plus perfects, plus timerSaved from 20 points up, plus 25 on normal or 50 on
					// pro. Example: normal, score 22, perfects 3, timer 5 gives 22+3+5+25 = 55;
					// pro, score 15, perfects 2 gives 15+2+50 = 67.
					if (buttonScript.scoreSaved >= vsSombraScript.vsScore) {
						if(buttonScript.scoreSaved >= 10 && buttonScript.scoreSaved < 20) {
							if (buttonScript.diff == "easy"){
								coinsEarned = buttonScript.scoreSaved + buttonScript.perfectsSaved;
							}
							if (buttonScript.diff == "normal"){
								coinsEarned = buttonScript.scoreSaved + buttonScript.perfectsSaved + 25;
							}
							if (buttonScript.diff == "pro"){
								coinsEarned = buttonScript.scoreSaved + buttonScript.perfectsSaved + 50;
							}
						}
						
						else if(buttonScript.scoreSaved >= 20) {
							if (buttonScript.diff == "easy"){
								coinsEarned = buttonScript.scoreSaved + buttonScript.perfectsSaved + buttonScript.timerSaved;
							}
							if (buttonScript.diff == "normal"){
								coinsEarned = buttonScript.scoreSaved + buttonScript.perfectsSaved + buttonScript.timerSaved + 25;
							}
							if (buttonScript.diff == "pro"){
								coinsEarned = buttonScript.scoreSaved + buttonScript.perfectsSaved + buttonScript.timerSaved + 50;
							}
						}
						
						else if(buttonScript.scoreSaved < 10) {
							// Below 10 points no coins are given, even after beating the rival.
							coinsEarned = 0;
						}
				}
					
					else {
						coinsEarned = 0;
					}
				}
				
				if(buttonScript.buttonPressedStr == "30pts1" || buttonScript.buttonPressedStr == "30pts2" || buttonScript.buttonPressedStr == "30pts3" || buttonScript.buttonPressedStr == "30pts4") {
					// In points modes nothing is earned below objectivePts, and scores from the
					// objective up to 19 leave timerSaved out.
					if(buttonScript.scoreSaved < buttonScript.objectivePts) {
						coinsEarned = 0;
					}
					
					
					else if(buttonScript.scoreSaved >= buttonScript.objectivePts && buttonScript.scoreSaved < 20) {
						if (buttonScript.diff == "easy"){
							coinsEarned = buttonScript.scoreSaved + buttonScript.perfectsSaved;
						}
						if (buttonScript.diff == "normal"){
							coinsEarned = buttonScript.scoreSaved + buttonScript.perfectsSaved + 25;
						}
						if (buttonScript.diff == "pro"){
							coinsEarned = buttonScript.scoreSaved + buttonScript.perfectsSaved + 50;
						}
					}
					
					else if(buttonScript.scoreSaved >= 20) {
						
						if (buttonScript.diff == "easy"){
							// From 20 points the larger perfects count is used, as on the id 3
							// label; on easy, score 25, perfectsSaved 2, perfectsSaved2 6 and
							// timer 4 gives 25+6+4 = 35.
							if(buttonScript.perfectsSaved >= buttonScript.perfectsSaved2) {
								coinsEarned = buttonScript.scoreSaved + buttonScript.perfectsSaved + buttonScript.timerSaved;
							}
							
							else {
								coinsEarned = buttonScript.scoreSaved + buttonScript.perfectsSaved2 + buttonScript.timerSaved;
							}
						}
						if (buttonScript.diff == "normal"){
							if(buttonScript.perfectsSaved >= buttonScript.perfectsSaved2) {
								coinsEarned = buttonScript.scoreSaved + buttonScript.perfectsSaved + buttonScript.timerSaved + 25;
							}
							
							else {
								coinsEarned = buttonScript.scoreSaved + buttonScript.perfectsSaved2 + buttonScript.timerSaved + 25;
								
							}
							
						}
						if (buttonScript.diff == "pro"){
							if(buttonScript.perfectsSaved >= buttonScript.perfectsSaved2) {
								coinsEarned = buttonScript.scoreSaved + buttonScript.perfectsSaved + buttonScript.timerSaved + 50;
							}
							
							else {
								coinsEarned = buttonScript.scoreSaved + buttonScript.perfectsSaved2 + buttonScript.timerSaved + 50;
								
							}
							
						}
					}
				}

				if(buttonScript.buttonPressedStr == "waveSolo" || buttonScript.buttonPressedStr == "waveSolo2" || buttonScript.buttonPressedStr == "waveSolo3" || buttonScript.buttonPressedStr == "waveSolo4") {
					// Wave coins use plusScoreWave and plusTimeWave instead of scoreSaved and
					// timerSaved. If scoreSaved reaches the objective but plusScoreWave does not,
					// neither branch runs and coinsEarned keeps its earlier value.
					if(buttonScript.scoreSaved < buttonScript.objectivePts) {
						coinsEarned = 0;
					}
					
					else if(buttonScript.plusScoreWave >= buttonScript.objectivePts) {
						
						if (buttonScript.diff == "easy"){
							coinsEarned = buttonScript.plusScoreWave + buttonScript.perfectsSaved + buttonScript.plusTimeWave;
						}
						
						if (buttonScript.diff == "normal") {
							coinsEarned = buttonScript.plusScoreWave + buttonScript.perfectsSaved + 25 + buttonScript.plusTimeWave;
							
						}
						
						
						if (buttonScript.diff == "pro") {
							coinsEarned = buttonScript.plusScoreWave + buttonScript.perfectsSaved + 50 + buttonScript.plusTimeWave;
							
						}
						
					}
				}
				
				
				// Middle modes add timerSaved at any score that meets the objective, with no
				// 20-point threshold.
				if (buttonScript.buttonPressedStr == "middleSolo" || buttonScript.buttonPressedStr == "middleSolo2" || buttonScript.buttonPressedStr == "middleSolo3") {
					if (buttonScript.scoreSaved < buttonScript.objectivePts) {
						coinsEarned = 0;
					}
					
					else if (buttonScript.scoreSaved >= buttonScript.objectivePts) {
						
						if (buttonScript.diff == "easy") {
							coinsEarned = buttonScript.scoreSaved + buttonScript.perfectsSaved + buttonScript.timerSaved;
						}
						
						if (buttonScript.diff == "normal") {
							coinsEarned = buttonScript.scoreSaved + buttonScript.perfectsSaved + buttonScript.timerSaved + 25;
							
						}
						
						if (buttonScript.diff == "pro") {
							coinsEarned = buttonScript.scoreSaved + buttonScript.perfectsSaved + buttonScript.timerSaved + 50;
							
						}
						
					}
				}

				// If diff is none of easy, normal or pro, no branch assigns and the last
				// coinsEarned is shown.
				thisText.text = coinsEarned.ToString ();
				
			}

			else {
				thisText.text = "";
			}
		}
	
		// Several checks below can each write the result text in the same frame; the last one that
		// matches decides what is shown.
		if (id == 6) {
			if(buttonScript.buttonPressedStr == "versus1" || buttonScript.buttonPressedStr == "versus2" || buttonScript.buttonPressedStr == "versus3" || buttonScript.buttonPressedStr == "versus4" || buttonScript.buttonPressedStr == "versus5" || buttonScript.buttonPressedStr == "final") {
				if(buttonScript.consistP2) {
					// After a tie, the if/else if that follows leaves the tie text, because
					// neither strict comparison holds.
					if(buttonScript.scoreSaved == buttonScript.scoreSaved2) {
						thisText.text = "IT'S A TIE!";
					}

					if (buttonScript.scoreSaved > buttonScript.scoreSaved2) {
						thisText.text = "Player 1 WON!";
					}
					
					else if (buttonScript.scoreSaved < buttonScript.scoreSaved2) {
						thisText.text = "Player 2 WON!";
					}
				}
				
				else {
					// Against the AI, both finalGame and a started versus game compare scoreSaved
					// with the rival's vsScore, and reaching it counts as a win.
					if (buttonScript.finalGame) {
						if(buttonScript.scoreSaved >= vsSombraScript.vsScore) {
							thisText.text = "you won it!";
							notPassed = false;
							passed = true;
						}
						
						else {
							passed = false;
							notPassed = true;
							thisText.text = "train more!";
						}
					}
					
					if (buttonScript.gameStarted == true && buttonScript.vs == true) {
						if(buttonScript.scoreSaved >= vsSombraScript.vsScore) {
							passed = true;
							notPassed = false;
							thisText.text = "    passed!";
						}
						
						else {
							notPassed = true;
							passed = false;
							thisText.text = "not passed!";
						}
					}
				}
			}

			// Wave results are judged only while waveSoloRepeat is set.
			if(buttonScript.waveSoloRepeat == true) {
				if(buttonScript.buttonPressedStr == "waveSolo" || buttonScript.buttonPressedStr == "waveSolo2" || buttonScript.buttonPressedStr == "waveSolo3" || buttonScript.buttonPressedStr == "waveSolo4") {
					if (buttonScript.scoreSaved >= buttonScript.objectivePts) {
						passed = true;
						notPassed = false;
						thisText.text = "    passed!";
					}
					
					else {
						passed = false;
						notPassed = true;
						thisText.text = "not passed!";
					}
				}
			}
			
			// Middle modes are judged whenever that button string is current, without checking
			// gameStarted.
			if (buttonScript.buttonPressedStr == "middleSolo" || buttonScript.buttonPressedStr == "middleSolo2" || buttonScript.buttonPressedStr == "middleSolo3") {
				if(buttonScript.scoreSaved >= buttonScript.objectivePts) {
					passed = true;
					notPassed = false;
					thisText.text = "    passed!";
				}
				
				else {
					thisText.text = "not passed!";
					passed = false;
					notPassed = true;
				}
			}
			
			// Points modes are judged only once a game has started in pts mode.
			if (buttonScript.gameStarted == true && buttonScript.pts == true) {
				if(buttonScript.buttonPressedStr == "30pts1" || buttonScript.buttonPressedStr == "30pts2" || buttonScript.buttonPressedStr == "30pts3" || buttonScript.buttonPressedStr == "30pts4") {
					if (buttonScript.scoreSaved >= buttonScript.objectivePts) {
						notPassed = false;
						passed = true;
						thisText.text = "    passed!";
					}
					
					else {
						notPassed = true;
						passed = false;
						thisText.text = "not passed!";				
					}
				}
			}
		}


	}
}
