/*
 * Scores a ball entering a hoop trigger: an object on layer 9 adds 1 point and one on layer 10
 * adds 2 to the Hud on the in-game camera. Either case plays one of the first two animations in
 * animationList on the hoop chosen by id, the net sound and sometimes a crowd cheer. Mute state is
 * copied from ButtonManipulator on each entry.
 */
using UnityEngine;
using System.Collections.Generic;

public class HoopTrigger : MonoBehaviour {
	
	//Hoop identifier for this animations
	public int id;
	
	//GameObjects used for play hoop animations
	public GameObject hoop1, hoop2;
	
	//Random int to select hoop animations
	public int animationRandom;
	
	//Coins Script access for added coins
	public GameObject coins;
	public Coins coinsScript;
	
	//Camera access for HUD
	public GameObject cameraInGame;
	
	//Hud control for ball thrown score
	public Hud hudScript;
	
	//List for animations name
	public List<string> animationList;
	
	public AudioClip net, good;
	public GameObject tribunaOne, tribunatwo;
	
	private GameObject buttons;
	private ButtonManipulator buttonScript;
	
	private AudioSource tOneSource, tTwoSource;
	private int shout;
	// Use this for initialization
	void Start () {
		coinsScript = coins.GetComponent<Coins>();
		tOneSource = tribunaOne.GetComponent<AudioSource>();
		tTwoSource = tribunatwo.GetComponent<AudioSource>();
		buttons = GameObject.FindWithTag("ButtonsManipulator");
		buttonScript = buttons.GetComponent<ButtonManipulator>();
	}
	
	// Update is called once per frame
	void Update () {
		if(cameraInGame == null) {
			// Keeps looking every frame until an object with this tag exists.
			cameraInGame = GameObject.FindWithTag("CameraInGame");
		}
	}
	
	void OnTriggerEnter(Collider c) {
		
		if(buttonScript.muteSound) {
			audio.mute = true;
			tTwoSource.mute = true;
			tOneSource.mute = true;
		}
		else {
			audio.mute = false;
			tTwoSource.mute = false;
			tOneSource.mute = false;
		}
		
		// Looked up again on every entry, so a camera spawned after Start is found.
		cameraInGame = GameObject.FindWithTag("CameraInGame");
		hudScript = cameraInGame.GetComponent<Hud>();
		
		if(c.collider.gameObject.layer == 9) {
			// Random.Range(0,2) gives 0 or 1, so animationList needs at least two names.
			animationRandom = Random.Range(0,2);
			if(id == 0) {
				hoop1.animation.Play(animationList[animationRandom]);
			}
			if(id == 1) {
				hoop2.animation.Play(animationList[animationRandom]);
			}

			// Gives 0, 1 or 2, so the cheer plays on about one entry in three, at volume 0.2 on
			// both stands.
			shout = Random.Range(0,3);
			if(shout == 1) {
				tOneSource.clip = good;
				tTwoSource.clip = good;
				tOneSource.volume = 0.2f;
				tTwoSource.volume = 0.2f;
				tTwoSource.Play();
				tOneSource.Play();
			}
			
			hudScript.PlusScore(1);
			audio.clip = net;
			audio.Play();
		}
		
		// Same effects as layer 9, but worth 2 points.
		if(c.collider.gameObject.layer == 10) {
			shout = Random.Range(0,3);
			if(shout == 1) {
				tOneSource.clip = good;
				tTwoSource.clip = good;
				tOneSource.volume = 0.2f;
				tTwoSource.volume = 0.2f;
				tTwoSource.Play();
				tOneSource.Play();
			}
			animationRandom = Random.Range(0,2);
			if(id == 0) {
				hoop1.animation.Play(animationList[animationRandom]);
			}
			if(id == 1) {
				hoop2.animation.Play(animationList[animationRandom]);
			}
			
			hudScript.PlusScore(2);
			audio.clip = net;
			audio.Play();
		}
	}
}
