using UnityEngine;

public class Timer3D : MonoBehaviour {

	private GameObject cameraInGame;
	private Hud hudScript;
	private TextMesh thisMesh;

	// Use this for initialization
	void Start () {
		thisMesh = GetComponent <TextMesh> ();
	}
	
	// Update is called once per frame
	void Update () {
		// The camera is looked up every frame, and it must carry a Hud component.
		cameraInGame = GameObject.FindWithTag ("CameraInGame");
		if(cameraInGame != null) {
			hudScript = cameraInGame.GetComponent<Hud>();
			thisMesh.text = hudScript.timerGameInt.ToString ();
		}
	}
}
