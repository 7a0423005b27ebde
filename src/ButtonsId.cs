/*
 * Marks a menu button and keeps its look in step with shared state. In Start, a button whose Mode
 * names one of the sixteen buy slots fetches the ButtonManipulator and removes itself if that
 * slot's flag is already set there. In Update, the buttons with ids -1 to -3 show buttonOn or
 * buttonOff according to onOff, and the id -1 button starts switched on.
 */
using UnityEngine;

public class ButtonsId : MonoBehaviour {
	
	public int id;
	public int idLineToPay;
	public int idLineToPlay;
	//Solo ID's! 1-20
	//VS~Player ID's! 21-26
	//Buy Line Id -1 - -16
	//Play Line Id -17 - -32
	
	public string Mode;

	public Material buttonOn, buttonOff;
	/// <summary>
	/// Read every frame by Update for ids -1 to -3; within this class only Start writes it, and
	/// only for id -1.
	/// </summary>
	public bool onOff;
	
	public GameObject buttons;
	private ButtonManipulator buttonScript;

	// Use this for initialization
	void Start () {
		if(Mode == "buyButton1" || Mode == "buyButton2" || Mode == "buyButton3" || Mode == "buyButton4" || Mode == "buyButton5" || Mode == "buyButton6" ||
		   Mode == "buyButton7" || Mode == "buyButton8" || Mode == "buyButton9" || Mode == "buyButton10" || Mode == "buyButton11" || Mode == "buyButton12" ||
		   Mode == "buyButton13" || Mode == "buyButton14" || Mode == "buyButton15" || Mode == "buyButton16") {
			// Fetched only for buy-slot modes, so buttonScript stays null for every other Mode.
			buttonScript = buttons.GetComponent<ButtonManipulator>();
		}
		if(id == -1) {
			onOff = true;
		}
		
		// Mode is compared first, so the && short-circuits and buttonScript is read only when
		// Start fetched it; for example Mode "buyButton3" with buyButton3 true destroys this
		// button.
		if(Mode == "buyButton1" && buttonScript.buyButton1) {
			Destroy(this.gameObject);
		}
		if(Mode == "buyButton2" && buttonScript.buyButton2) {
			Destroy(this.gameObject);
		}
		if(Mode == "buyButton3" && buttonScript.buyButton3) {
			Destroy(this.gameObject);
		}
		if(Mode == "buyButton4" && buttonScript.buyButton4) {
			Destroy(this.gameObject);
		}
		if(Mode == "buyButton5" && buttonScript.buyButton5) {
			Destroy(this.gameObject);
		}
		if(Mode == "buyButton6" && buttonScript.buyButton6) {
			Destroy(this.gameObject);
		}
		if(Mode == "buyButton7" && buttonScript.buyButton7) {
			Destroy(this.gameObject);
		}
		if(Mode == "buyButton8" && buttonScript.buyButton8) {
			Destroy(this.gameObject);
		}
		if(Mode == "buyButton9" && buttonScript.buyButton9) {
			Destroy(this.gameObject);
		}
		if(Mode == "buyButton10" && buttonScript.buyButton10) {
			Destroy(this.gameObject);
		}
		if(Mode == "buyButton11" && buttonScript.buyButton11) {
			Destroy(this.gameObject);
		}
		if(Mode == "buyButton12" && buttonScript.buyButton12) {
			Destroy(this.gameObject);
		}
		if(Mode == "buyButton13" && buttonScript.buyButton13) {
			Destroy(this.gameObject);
		}
		if(Mode == "buyButton14" && buttonScript.buyButton14) {
			Destroy(this.gameObject);
		}
		if(Mode == "buyButton15" && buttonScript.buyButton15) {
			Destroy(this.gameObject);
		}
		if(Mode == "buyButton16" && buttonScript.buyButton16) {
			Destroy(this.gameObject);
		}
	}
	
	// Update is called once per frame
	void Update (){
		// Only these three ids follow onOff; other ids keep whatever material they were given.
		if(id == -1 || id == -2 || id == -3) {
			if(onOff){
				gameObject.renderer.material = buttonOn;
			}
		else{
				gameObject.renderer.material = buttonOff;
			}
		}
	}
}
