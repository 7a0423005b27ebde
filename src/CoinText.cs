using UnityEngine;

public class CoinText : MonoBehaviour {

	public GameObject coins;
	private Coins coinsScript;
	
	//Used to access text componenet from 3D object on hierarchy
	private TextMesh thisMesh;

	// Use this for initialization
	void Start () {
		thisMesh = GetComponent<TextMesh>();
		coinsScript = coins.GetComponent<Coins>();
	}
	
	// Update is called once per frame
	void Update () {
		// The label is rewritten every frame from the coin total, so any change in Coins shows up
		// on the next frame.
		thisMesh.text = coinsScript.coins.ToString();
	}
}
