/*
 * Picks a fullscreen 60 Hz resolution in Start from bands of the display's current width and
 * height.
 */
using UnityEngine;

public class SetReso : MonoBehaviour {

	public int originalWidth;
	public int originalHeight;
	
	void Start () 
	{
		// For example, a 1920x1080 display gets 1280x720 and 1000x600 gets 1024x600. A size
		// outside every band, such as 1280x600 or any width up to 720, keeps its resolution.
		if (Screen.currentResolution.width > 1024) {
			if (Screen.currentResolution.height > 600) {
				Screen.SetResolution(1280, 720, true, 60);
			}
		}	

		if (Screen.currentResolution.width > 960 && Screen.currentResolution.width <= 1024) {
			if (Screen.currentResolution.height > 540 && Screen.currentResolution.height <= 600) {
				Screen.SetResolution(1024, 600, true, 60);
			}
		}	

		if (Screen.currentResolution.width > 854 && Screen.currentResolution.width <= 960) {
			if (Screen.currentResolution.height > 480 && Screen.currentResolution.height <= 540) {
				Screen.SetResolution(800, 480, true, 60);
			}
		}	

		if (Screen.currentResolution.width > 720 && Screen.currentResolution.width <= 854) {
			if (Screen.currentResolution.height > 400 && Screen.currentResolution.height <= 480) {
				Screen.SetResolution(800, 480, true, 60);
			}
		}	
	}

	void OnGUI () 
	{

	}
}
