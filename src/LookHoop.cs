/*
 * Each frame this object turns to face one of two hoops found by tag in Start, picking the hoop
 * from the ButtonManipulator's randomStartPos.
 */
using UnityEngine;

public class LookHoop : MonoBehaviour {

	public GameObject hoop1;
	public GameObject hoop2;
	public GameObject buttonManipulator;
	public ButtonManipulator buttonScript;

	// Use this for initialization
	void Start () {
		hoop1 = GameObject.FindWithTag ("Hoop1");
		hoop2 = GameObject.FindWithTag ("Hoop2");
		buttonManipulator = GameObject.FindWithTag ("ButtonsManipulator");
		buttonScript = buttonManipulator.GetComponent<ButtonManipulator> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Values other than 0 and 1 leave the rotation as it was.
		if (buttonScript.randomStartPos == 0) {
			transform.LookAt(hoop1.transform.position);		
		}

		if (buttonScript.randomStartPos == 1) {
			transform.LookAt(hoop2.transform.position);		
		}
	}
}
