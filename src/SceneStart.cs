/*
 * The first Check call ever sets PlayedBeforeSave, stores 1000 under TapsSave and opens
 * InitialScene; later calls open MenuJuegos. An unset flag reads as 0.
 */
using UnityEngine;


public class SceneStart : MonoBehaviour {


	private int PlayedBefore;
	private static int TAPS;
	// Use this for initialization
	
	void Awake(){
		
		PlayedBefore = PlayerPrefs.GetInt("PlayedBeforeSave");
		
		
	}

	public void Check(){
		if (PlayedBefore == 0) {
			
			
			PlayedBefore = 1;
			PlayerPrefs.SetInt("PlayedBeforeSave", PlayedBefore);
			
			TAPS = 1000;
			PlayerPrefs.SetInt("TapsSave", TAPS);

			Application.LoadLevel("InitialScene");

		} else {
			Application.LoadLevel("MenuJuegos");
		}
	}
	
	
}
