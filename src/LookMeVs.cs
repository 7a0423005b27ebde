using UnityEngine;

public class LookMeVs : MonoBehaviour {

	private GameObject cameraInGame;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Looked up every frame, so the camera can appear later.
		cameraInGame = GameObject.FindWithTag ("CameraInGame");
		 if(cameraInGame != null){
			transform.LookAt(cameraInGame.transform.position);	
		}	
	}
}
