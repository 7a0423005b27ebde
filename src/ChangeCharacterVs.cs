/*
 * Swaps face textures on a versus screen according to which stage ButtonManipulator reports, with
 * id choosing the role: 0 for the player's own face, 1 for a face picked by the score comparison
 * and 2 for the opponent's portrait. While buttonPressedStr names versus1 to versus6 or final,
 * each role picks a texture from happySadList every frame. On any other screen id 0 falls back to
 * its first texture and ids 1 and 2 are hidden.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChangeCharacterVs : MonoBehaviour {

	public List<Texture2D> happySadList;
	public GameObject buttons;
	private ButtonManipulator buttonScript;

	public GameObject score;
	private ScoreManipulator scoreScript;

	public GameObject mode;
	private ModeChange modeScript;

	public int id;

	// Use this for initialization
	void Start () {
		buttonScript = buttons.GetComponent<ButtonManipulator>();
		// Only id 1 reads scoreScript, so the other roles leave it unset.
		if(id == 1) {
			scoreScript = score.GetComponent<ScoreManipulator>();
		}
		// Ids 1 and 2 read nameVs; id 0 never uses modeScript.
		if(id == 2 || id == 1) {
			modeScript = mode.GetComponent<ModeChange>();
		}
		if(id == 0) {
			this.renderer.material.mainTexture = happySadList[0];
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(buttonScript.buttonPressedStr == "versus1" || buttonScript.buttonPressedStr == "versus2" || buttonScript.buttonPressedStr == "versus3"
		   || buttonScript.buttonPressedStr == "versus4" || buttonScript.buttonPressedStr == "versus5" || buttonScript.buttonPressedStr == "versus6"
		   || buttonScript.buttonPressedStr == "final") {
			if(id == 0) {
				//Your face
				if(buttonScript.consistP2) {
					// consistP2 picks index 2, otherwise index 1, so an id 0 object needs at least
					// three textures.
					this.renderer.material.mainTexture = happySadList[2];
				}
				else this.renderer.material.mainTexture = happySadList[1];
			}
			if(id == 1) {
				//Player 1 face
				this.renderer.enabled = true;
				if(buttonScript.buttonPressedStr == "final"){
					// A tie is the player's win, as ScoreManipulator counts it: only scoreSaved <
					// vsScore picks the first texture of the pair.
					if(buttonScript.scoreSaved < scoreScript.vsSombraScript.vsScore) this.renderer.material.mainTexture = happySadList[10];
					else this.renderer.material.mainTexture = happySadList[11];
				}
				else {
					// Each opponent name owns a pair of slots at 2k and 2k+1, with 10 and 11 used
					// for final, so id 1 needs twelve textures; for example nameVs "lenny" with
					// scoreSaved 40 and vsScore 55 uses index 4. A name outside these five leaves
					// the previous texture in place.
					if(modeScript.nameVs == "johnny") {
						if(buttonScript.scoreSaved < scoreScript.vsSombraScript.vsScore) this.renderer.material.mainTexture = happySadList[0];
						else this.renderer.material.mainTexture = happySadList[1];
					}
					if(modeScript.nameVs == "emma") {
						if(buttonScript.scoreSaved < scoreScript.vsSombraScript.vsScore) this.renderer.material.mainTexture = happySadList[2];
						else this.renderer.material.mainTexture = happySadList[3];
					}
					if(modeScript.nameVs == "lenny") {
						if(buttonScript.scoreSaved < scoreScript.vsSombraScript.vsScore) this.renderer.material.mainTexture = happySadList[4];
						else this.renderer.material.mainTexture = happySadList[5];
					}
					if(modeScript.nameVs == "nick") {
						if(buttonScript.scoreSaved < scoreScript.vsSombraScript.vsScore) this.renderer.material.mainTexture = happySadList[6];
						else this.renderer.material.mainTexture = happySadList[7];
					}
					if(modeScript.nameVs == "mark") {
						if(buttonScript.scoreSaved < scoreScript.vsSombraScript.vsScore) this.renderer.material.mainTexture = happySadList[8];
						else this.renderer.material.mainTexture = happySadList[9];
					}
				}
			}
			if(id == 2) {
				if(buttonScript.buttonPressedStr == "final") {
					this.renderer.enabled = false;
				}
				else{
					this.renderer.enabled = true;
					// Portrait indices 0 to 4 follow the same opponent order as the texture pairs
					// used by id 1.
					if(modeScript.nameVs == "johnny") this.renderer.material.mainTexture = happySadList[0];
					if(modeScript.nameVs == "emma") this.renderer.material.mainTexture = happySadList[1];
					if(modeScript.nameVs == "lenny") this.renderer.material.mainTexture = happySadList[2];
					if(modeScript.nameVs == "nick") this.renderer.material.mainTexture = happySadList[3];
					if(modeScript.nameVs == "mark") this.renderer.material.mainTexture = happySadList[4];
				}
			}
		}
		else {
			if(id == 0) this.renderer.material.mainTexture = happySadList[0];
			if(id == 1) this.renderer.enabled = false;
			if(id == 2) this.renderer.enabled = false;
		}
	}
}
