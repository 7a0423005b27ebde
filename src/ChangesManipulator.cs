/*
 * Runs one solo shooting round on the court while ButtonManipulator.gameStarted is set. On the
 * first such frame PtsSolo randomly picks a hoop side, a starting corner, materials and crowds,
 * spawns the table, crowds and in-game camera, and takes the Hud from that camera. From then on
 * Update enables only the chosen hoop's colliders and steps the camera along that side's five
 * positions as Hud.counterShot grows. At 25 shots it waits three seconds, then WaitAndDestroy
 * removes the spawned objects and clears gameStarted and its own flags, so the next gameStarted
 * begins a fresh round.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChangesManipulator : MonoBehaviour {

	public GameObject cameraInMenu;
	public GameObject cameraInGame;

	public GameObject buttonManipulator;
	public ButtonManipulator buttonsScript;
	
	//variables belonging to camera pos
	public GameObject posGroup1;
	public GameObject posGroup2;
	public GameObject posGroup1Position;
	public GameObject posGroup2Position;
	/// <summary>
	/// Guards the one-time setup of each round; cleared again by WaitAndDestroy.
	/// </summary>
	private bool startOnce;
	
	/// <summary>
	/// 0 uses hoop 1 with listPos1, colliderHoop1 and posGroup1; 1 uses the hoop 2 set.
	/// </summary>
	public int randomStartPos;
	/// <summary>
	/// 0 starts the camera at index 0 of the position list and walks up; 1 starts at index 4 and
	/// walks down, so each list needs five entries.
	/// </summary>
	public int randomStartCorner;
	
	public List<GameObject> listPos1, listPos2;

	/// <summary>
	/// The collider loops index both arrays with one array's length, so the two must be the same
	/// length.
	/// </summary>
	public GameObject[] colliderHoop1, colliderHoop2;
	
	//Crowd positions for crowd instanciating
	public Transform[] crowdPositions;

	//Hoop materials and random value to hold them.
	private int hoopMtlRandom;
	public Material[] hoopMaterials;

	//Court material random value and materil vector
	private int courtMtlRandom;
	public Material[] courtMaterials, courtMaterials2;
	
	public GameObject[] assets;
	
	private GameObject provCamera;
	private GameObject provCrowdMiddle, provCrowdHoop2, provCrowdHoop1;
	private GameObject provTable1, provTable2;
	private int middleCrowdDecision, hoop2CrowdDecision;

	public int counterShots;

	/// <summary>
	/// Set only at the end of PtsSolo, after provCamera and hudScript exist, because the per-frame
	/// code reads both.
	/// </summary>
	public bool update;
	
	public Hud hudScript;
	private float timeToSeeScore;

	public bool startDestroying;

	// Use this for initialization
	void Start () {
		buttonsScript = buttonManipulator.GetComponent<ButtonManipulator>();
	}
	
	// Update is called once per frame
	void Update () {
		if(buttonsScript.gameStarted) {
			if(!startOnce) {
				timeToSeeScore = 0;
				// When pts is false nothing is spawned and update stays false, so no camera moves
				// and no cleanup countdown starts for this round.
				if(buttonsScript.pts) PtsSolo();
				startOnce = true;
			}
			if(update) {
				if(randomStartPos == 0) {
					for(int i = 0; i < colliderHoop2.Length; i++) {
						colliderHoop2[i].gameObject.collider.enabled = false;
						colliderHoop1[i].gameObject.collider.enabled = true;
					}
					if(randomStartCorner == 0) {
						// Ranges share their end points and are checked in order, so the later one
						// wins: at 10 shots the camera ends on index 2, not 1. Below 5 shots it
						// stays at the start position set by PtsSolo.
						if(hudScript.counterShot >= 5 && hudScript.counterShot <= 10) {
							provCamera.transform.position = listPos1[1].transform.position; 
						}
						if(hudScript.counterShot >= 10 && hudScript.counterShot <= 15) {
							provCamera.transform.position = listPos1[2].transform.position; 
						}						
						if(hudScript.counterShot >= 15 && hudScript.counterShot <= 20) {
							provCamera.transform.position = listPos1[3].transform.position; 
						}		
						if(hudScript.counterShot >= 20 && hudScript.counterShot <= 25) {
							provCamera.transform.position = listPos1[4].transform.position; 
						}	
						// At 25 the 20-25 move also runs, and then the cleanup countdown starts.
						if(hudScript.counterShot >= 25 ) {
							startDestroying = true;
						}
					}
					if(randomStartCorner == 1) {
						// Mirror of corner 0, visiting indices 3, 2, 1, 0 and ending at the
						// opposite corner.
						if(hudScript.counterShot >= 5 && hudScript.counterShot <= 10) {
							provCamera.transform.position = listPos1[3].transform.position; 
						}
						if(hudScript.counterShot >= 10 && hudScript.counterShot <= 15) {
							provCamera.transform.position = listPos1[2].transform.position; 
						}						
						if(hudScript.counterShot >= 15 && hudScript.counterShot <= 20) {
							provCamera.transform.position = listPos1[1].transform.position; 
						}		
						if(hudScript.counterShot >= 20 && hudScript.counterShot <= 25) {
							provCamera.transform.position = listPos1[0].transform.position; 
						}	
						if(hudScript.counterShot >= 25 ) {
							startDestroying = true;
						}
					}
				}
				if(randomStartPos == 1) {
					for(int i = 0; i < colliderHoop1.Length; i++) {
						colliderHoop1[i].gameObject.collider.enabled = false;
						colliderHoop2[i].gameObject.collider.enabled = true;
					}
					if(randomStartCorner == 0) {
						if(hudScript.counterShot >= 5 && hudScript.counterShot <= 10) {
							provCamera.transform.position = listPos2[1].transform.position; 
						}
						if(hudScript.counterShot >= 10 && hudScript.counterShot <= 15) {
							provCamera.transform.position = listPos2[2].transform.position; 
						}						
						if(hudScript.counterShot >= 15 && hudScript.counterShot <= 20) {
							provCamera.transform.position = listPos2[3].transform.position; 
						}		
						if(hudScript.counterShot >= 20 && hudScript.counterShot <= 25) {
							provCamera.transform.position = listPos2[4].transform.position; 
						}	
						if(hudScript.counterShot >= 25 ) {
							startDestroying = true;
						}
					}
					if(randomStartCorner == 1) {
						if(hudScript.counterShot >= 5 && hudScript.counterShot <= 10) {
							provCamera.transform.position = listPos2[3].transform.position; 
						}
						if(hudScript.counterShot >= 10 && hudScript.counterShot <= 15) {
							provCamera.transform.position = listPos2[2].transform.position; 
						}						
						if(hudScript.counterShot >= 15 && hudScript.counterShot <= 20) {
							provCamera.transform.position = listPos2[1].transform.position; 
						}		
						if(hudScript.counterShot >= 20 && hudScript.counterShot <= 25) {
							provCamera.transform.position = listPos2[0].transform.position; 
						}	
						if(hudScript.counterShot >= 25 ) {
							startDestroying = true;
						}
					}
				}
			}
			if(startDestroying) {
				// About three seconds of frames pass before cleanup; timeToSeeScore is zeroed
				// again at the next round's start.
				if(timeToSeeScore < 3) {
					timeToSeeScore += Time.deltaTime;
				}
				else WaitAndDestroy();	
			}
		}
	}
	
	void PtsSolo() {
		//Setting these values by random//
		randomStartPos = Random.Range(0,2);
		randomStartCorner = Random.Range(0,2);

		hoopMtlRandom = Random.Range(0,2);

		courtMtlRandom =  Random.Range(0,3);

		middleCrowdDecision = Random.Range(4,6);
		hoop2CrowdDecision = Random.Range(6,8);
		
		//Setting hoop assets material//
		assets[0].renderer.material = hoopMaterials[hoopMtlRandom];
		assets[1].renderer.material = hoopMaterials[hoopMtlRandom];

		// One random index serves both court arrays, so each needs at least three entries.
		assets[2].renderer.material = courtMaterials2[courtMtlRandom];

		assets[3].renderer.material = courtMaterials[courtMtlRandom];
		// Slots 4 to 8 of assets hold the crowd prefabs: the middle crowd is slot 4 or 5, the hoop
		// 2 crowd slot 6 or 7, and the hoop 1 crowd is always slot 8.
		provCrowdMiddle = (GameObject)Instantiate(assets[middleCrowdDecision]);
		provCrowdMiddle.transform.position = crowdPositions[0].position;
		
		// Only the chosen side's table and crowd are spawned; the camera always spawns, at index 0
		// or 4 of that side's list.
		if(randomStartPos == 0) {
			provTable1 = (GameObject)Instantiate(posGroup1);
			provTable1.transform.position = posGroup1Position.transform.position;
			provCrowdHoop1 = (GameObject)Instantiate(assets[8]);
			provCrowdHoop1.transform.position = crowdPositions[2].position;
			if(randomStartCorner == 0) {
				provCamera = (GameObject)Instantiate(cameraInGame);
				provCamera.transform.position = listPos1[0].transform.position;
			}
			if(randomStartCorner == 1) {
				provCamera = (GameObject)Instantiate(cameraInGame);
				provCamera.transform.position = listPos1[4].transform.position;
			}
		}
		
		if(randomStartPos == 1) {
			provTable2 = (GameObject)Instantiate(posGroup2);
			provTable2.transform.position = posGroup2Position.transform.position;
			
			provCrowdHoop2 = (GameObject)Instantiate(assets[hoop2CrowdDecision]);
			provCrowdHoop2.transform.position = crowdPositions[1].position;
			
			if(randomStartCorner == 0) {
				provCamera = (GameObject)Instantiate(cameraInGame);
				provCamera.transform.position = listPos2[0].transform.position;
			}
			if(randomStartCorner == 1) {
				provCamera = (GameObject)Instantiate(cameraInGame);
				provCamera.transform.position = listPos2[4].transform.position;
			}
		}
		
		// Hud is taken from the freshly spawned camera, and its counterShot drives the camera
		// moves each frame.
		hudScript = provCamera.GetComponent<Hud>();
		
		update = true;
	}

	void WaitAndDestroy() {
		// Unity's overloaded != also counts a destroyed object as null, so objects never spawned
		// in this round are skipped.
		if(provCamera != null) {
			Destroy(provCamera.gameObject);
		}
		if(provTable1 != null) {
			Destroy(provTable1.gameObject);
		}
		if(provTable2 != null) {
			Destroy(provTable2.gameObject);
		}
		if(provCrowdHoop1 != null) {
			Destroy(provCrowdHoop1.gameObject);
		}
		if(provCrowdHoop2 != null) {
			Destroy(provCrowdHoop2.gameObject);
		}
		if(provCrowdMiddle != null) {
			Destroy(provCrowdMiddle.gameObject);
		}
		// Clearing gameStarted stops Update's round block, and the reset flags let the next start
		// run PtsSolo again.
		buttonsScript.gameStarted = false;
		update = false;
		startOnce = false;
		startDestroying = false;
	}
}
