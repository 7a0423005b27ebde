using UnityEngine;

public class testChart : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		Debug.Log ("Antes");

		#if UNITY_ANDROID
			ChartboostAndroid.init("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE", true);			
		#endif				

		Application.LoadLevel(1);
	}
	
}
