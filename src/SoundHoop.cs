/*
 * Plays the plaf clip on this object's AudioSource when it collides with anything on layer 9, 10
 * or 12. Every frame it also copies the ButtonManipulator's muteSound flag onto that source.
 */
using UnityEngine;

public class SoundHoop : MonoBehaviour {

	public AudioClip plaf;						// Audio Clip

	public GameObject buttons;					// Button Manager Object

	private ButtonManipulator buttonScript;

	void Start () {
		buttons = GameObject.FindWithTag ("ButtonsManipulator");
		buttonScript = buttons.GetComponent<ButtonManipulator> ();
	}

	void Update() {
		if (buttonScript.muteSound) {
			audio.mute = true;		
		}

		else {
			audio.mute = false;
		}


	}

	/// <summary>
	/// Setting the clip and calling Play restarts the sound from its start on every hit.
	/// </summary>
	void OnCollisionEnter(Collision c) {
		
		if (c.collider.gameObject.layer == 9) {
			audio.clip = plaf;
			audio.Play ();		
		}
		
		if (c.collider.gameObject.layer == 10) {
			audio.clip = plaf;
			audio.Play ();		
		}
		
		if (c.collider.gameObject.layer == 12) {
			audio.clip = plaf;
			audio.Play ();		
		}
		
	}
}
