/*
 * Sets the mode wall's texture once, choosing it from whichever mode flag on the ButtonManipulator
 * is true. Update checks the flags every frame. Each handler acts only while i is 0 and then
 * increments it, so later frames change nothing until i is set back to 0. When several flags are
 * true in the same frame, the handler called first sets the texture.
 */
using UnityEngine;
using System;

public class ModeChange : MonoBehaviour {

	public GameObject buttonsManipulator;
	private ButtonManipulator buttonsScript;
	public GameObject modeWall;

	public Texture2D mainVsTxt;
	public Texture2D mainMiddleVsTxt;
	public Texture2D MiddleTour;
	public Texture2D MiddleSolo;
	public Texture2D mainWaveVs;
	public Texture2D WaveSolo;
	public Texture2D Tournament;
	public Texture2D Final;
	public Texture2D Pts;
	public string nameVs;

	public int i;
	private int RandomInt;


	void Start () {
		buttonsScript = buttonsManipulator.GetComponent<ButtonManipulator>();
	}
	
	void Update () {
		if (buttonsScript.pts) {
			this.PtsMethod();
		}

		if (buttonsScript.vs) {
			this.VsMethod();
		}

		if (buttonsScript.waveSolo) {
			this.WaveSoloMethod();
		}

		if (buttonsScript.middleSolo) {
			this.MiddleSoloMethod();
		}

		if (buttonsScript.final) {
			this.FinalMethod();
		}
	}

	void PtsMethod () {
		if (i == 0) {
			modeWall.renderer.material.mainTexture = Pts;
			++i;
		}
	}

	void VsMethod () {
		if (i == 0) {
			// Random.Range with int arguments excludes the upper bound, so RandomInt is 0 to 4 and
			// each of the five names is equally likely.
			RandomInt = UnityEngine.Random.Range(0, 5);
			
			if (RandomInt == 0) {
				nameVs = "johnny";
			}
			if (RandomInt == 1) {
				nameVs = "lenny";
			}
			if (RandomInt == 2) {
				nameVs = "emma";
			}
			if (RandomInt == 3) {
				nameVs = "nick";
			}
			if (RandomInt == 4) {
				nameVs = "mark";
			}
			modeWall.renderer.material.mainTexture = mainVsTxt;
			++i;
		}
	}

	void WaveSoloMethod () {
		if (i == 0) {
			modeWall.renderer.material.mainTexture = WaveSolo;
			++i;
		}
	}

	void MiddleSoloMethod () {
		if (i == 0) {
			modeWall.renderer.material.mainTexture = MiddleSolo;
			++i;
		}
	}

	void FinalMethod () {
		if (i == 0) {
			modeWall.renderer.material.mainTexture = Final;
			++i;
		}
	}
}
