/*
 * Plays the end-of-round crowd reaction once no game mode flag on ButtonManipulator is set. After
 * a little over a second, a passed result plays cheers and spawns the fireworks prefab at pos,
 * while a not-passed result plays boo.
 */
using UnityEngine;

public class Firework : MonoBehaviour {

	public GameObject fireworks;
	public Transform pos;
	public GameObject score;
	public ScoreManipulator scoreScript;
	public bool once;
	public float timer;
	public AudioClip cheers, boo;
	public AudioSource cameraSource;
	public GameObject cameraInMenu;

	// Use this for initialization
	void Start () {
		scoreScript = score.GetComponent<ScoreManipulator>();
		cameraSource = cameraInMenu.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		if(!scoreScript.buttonScript.gameStarted && !scoreScript.buttonScript.twoPlayers && !scoreScript.buttonScript.waveSoloRepeat
		   && !scoreScript.buttonScript.finalGame && !scoreScript.buttonScript.middleSolo) {
			// timer and once are shared by both results and never reset here, so only the first
			// reaction plays.
			if(scoreScript.passed) {
				if(timer <= 1) {
					timer += Time.deltaTime;
				}
				else if(!once) {
					cameraSource.clip = cheers;
					cameraSource.Play();
					GameObject fireworksProv = (GameObject)Instantiate(fireworks);
					fireworksProv.transform.position = pos.position;
					once = true;
				}
			}
			if(scoreScript.notPassed) {
				if(timer <= 1) {
					timer += Time.deltaTime;
				}
				else if(!once) {
					cameraSource.clip = boo;
					cameraSource.Play();
					once = true;
				}
			}
		}
	}
}
