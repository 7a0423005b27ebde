using UnityEngine;

public class ScoreShowsPos : MonoBehaviour {
	
	public GameObject mode;						// Mode Text
		public GameObject modePos;				// Mode Normal Position
		public GameObject modePos2;				// Mode P2 Position
	public GameObject diff;						// Diff Text
		public GameObject diffPos;				// Diff Normal Position
		public GameObject diffPos2;				// Diff P2 Position
	public GameObject score;					// Score Text
		public GameObject scorePos;				// Score Normal Position
		public GameObject scorePos2;			// Score P2 Position
	public GameObject perfects;					// Perfects/Misses Text
		public GameObject perfectsPos;			// Perfects Normal Position
		public GameObject perfectsPos2;			// Perfects P2 Position
	public GameObject time;						// Time/Initial Timer Text
		public GameObject timePos;				// Time Normal Position
		public GameObject timePos2;				// Time P2 Position
	public GameObject coins;					// Coins Text
		public GameObject coinsPos;				// Coins Normal Position
		public GameObject coinsPos2;			// Coins P2 Position

	public GameObject buttons;
	private ButtonManipulator buttonScript;

	void Start () {
		this.buttonScript = this.buttons.GetComponent<ButtonManipulator>();
	}

	/// <summary>
	/// Versus and final use the P2 anchors and every other mode uses the normal anchors. Because
	/// this runs every frame, the layout follows buttonPressedStr whenever it changes. Every text
	/// object and both of its anchors must be assigned, or the assignments fail.
	/// </summary>
	void Update () {		
		
		// The versus list here must match the one in ScoreManipulator, or the layout and the texts
		// will disagree.
		if (this.buttonScript.buttonPressedStr == "versus1" || this.buttonScript.buttonPressedStr == "versus2" || this.buttonScript.buttonPressedStr == "versus3" || this.buttonScript.buttonPressedStr == "versus4" || this.buttonScript.buttonPressedStr == "versus5" || this.buttonScript.buttonPressedStr == "final") {
			this.mode.transform.position = this.modePos2.transform.position;
			this.diff.transform.position = this.diffPos2.transform.position;
			this.score.transform.position = this.scorePos2.transform.position;
			this.perfects.transform.position = this.perfectsPos2.transform.position;
			this.time.transform.position = this.timePos2.transform.position;
			this.coins.transform.position = this.coinsPos2.transform.position;

		}
		
		else {
			this.mode.transform.position = this.modePos.transform.position;
			this.diff.transform.position = this.diffPos.transform.position;
			this.score.transform.position = this.scorePos.transform.position;
			this.perfects.transform.position = this.perfectsPos.transform.position;
			this.time.transform.position = this.timePos.transform.position;
			this.coins.transform.position = this.coinsPos.transform.position;
		}
	}
}
