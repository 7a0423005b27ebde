using UnityEngine;

public class Coins : MonoBehaviour {
	
	//Values used around the game to give the player coins, plusing total game score and
	//substracting the value to use this coins.
	public int coins;
	
	public int score;
	
	void Start () {
		
	}
	
	void Update () {
	
	}
	
	public void EarnCoins(int i) {
		coins += i;
	}
	
	public void UseCoins(int i) {
		// No lower bound is checked; callers must make sure the player has enough coins.
		coins -= i;
	}
	
	public void PlusScore(int i) {
		score += i;
	}
}
