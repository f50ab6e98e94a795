/*
 * Scene navigation buttons that count visits and request an interstitial ad every few visits. Each
 * navigation handler loads its scene, increments counter, adds counter to adCounter and stores
 * counter under CounterAds. When adCounter reaches 3, the handler requests an ad and resets both
 * counters. RequestInterstitial keeps the ad in a static field, and HandleAdLoaded shows it once
 * it has loaded. Update reloads counter from PlayerPrefs every frame.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;


public class SceneFinal : MonoBehaviour {


	/// <summary>
	/// counter is stored under CounterAds, so it survives restarts. adCounter is not stored and
	/// starts at 0 on each run.
	/// </summary>
	public static int counter;
	public static int adCounter;

	public static InterstitialAd interstitial;


	// Update is called once per frame
	void Update () {
		// Re-reading the stored value each frame picks up whatever any handler last wrote.
		counter=PlayerPrefs.GetInt("CounterAds");

	}

	/// <summary>
	/// Resets both counters and the stored value, then goes to InitialScene.
	/// </summary>
	public void InitialScene(){
		Application.LoadLevel("InitialScene");
		adCounter = 0;
		counter = 0;
		PlayerPrefs.SetInt("CounterAds", counter);
	}


	/// <summary>
	/// Code after LoadLevel still runs in this frame. Because adCounter adds the growing counter,
	/// starting from zero the first call gives counter 1 and adCounter 1. The second gives 2 and 3,
	/// which triggers the ad. After a restart with 1 saved, adCounter starts at 0, and the next
	/// calls give 2/2 and then 3/5.
	/// </summary>
	public void MenuJuegos(){
		Application.LoadLevel("MenuJuegos");
		counter++;
		adCounter += counter;
		PlayerPrefs.SetInt("CounterAds", counter);
		if (adCounter >= 3) {
			RequestInterstitial ();
			adCounter = 0;
			counter = 0;
			PlayerPrefs.SetInt("CounterAds", counter);
		}
		Debug.Log (adCounter);
	}


	/// <summary>
	/// Each call replaces the static interstitial. The AdLoaded handler is attached right after
	/// LoadAd, and it shows whichever ad the field holds.
	/// </summary>
	public static void RequestInterstitial(){
		string adUnitId = "YOUR_AD_UNIT_ID";
		interstitial = new InterstitialAd (adUnitId);
		AdRequest request = new AdRequest.Builder ().Build();
		interstitial.LoadAd (request);
		interstitial.AdLoaded += HandleAdLoaded;
		Debug.Log ("Entra");
	}


	/// <summary>
	/// Static so the static request method can attach it. It shows the ad through the static field,
	/// not through the sender.
	/// </summary>
	public static void HandleAdLoaded(object sender, EventArgs args){
		interstitial.Show ();
		print ("HandleAdLoaded event received.");
	}



	/// <summary>
	/// Arkanoid, Parejas, Piranya and Level1 to Level10 repeat the MenuJuegos counting steps with
	/// their own scene names.
	/// </summary>
	public void Arkanoid(){
		Application.LoadLevel("Arkanoid");
		counter++;
		adCounter += counter;
		PlayerPrefs.SetInt("CounterAds", counter);
		if (adCounter >= 3) {
			RequestInterstitial ();
			adCounter = 0;
			counter = 0;
			PlayerPrefs.SetInt("CounterAds", counter);
		}
	}

	public void Parejas(){
		Application.LoadLevel("Parejas");
		counter++;
		adCounter += counter;
		PlayerPrefs.SetInt("CounterAds", counter);
		if (adCounter >= 3) {
			RequestInterstitial ();
			adCounter = 0;
			counter = 0;
			PlayerPrefs.SetInt("CounterAds", counter);
		}
	}

	public void Piranya(){
		Application.LoadLevel("Piranya");
		counter++;
		adCounter += counter;
		PlayerPrefs.SetInt("CounterAds", counter);
		if (adCounter >= 3) {
			RequestInterstitial ();
			adCounter = 0;
			counter = 0;
			PlayerPrefs.SetInt("CounterAds", counter);
		}
	}


	/// <summary>
	/// Every handler shares the same counters, so visits to any scene count toward the same ad.
	/// </summary>
	public void Level1(){
		Application.LoadLevel("Level1");
		counter++;
		adCounter += counter;
		PlayerPrefs.SetInt("CounterAds", counter);
		if (adCounter >= 3) {
			RequestInterstitial ();
			adCounter = 0;
			counter = 0;
			PlayerPrefs.SetInt("CounterAds", counter);
		}
	}

	public void Level2(){
		Application.LoadLevel("Level2");
		counter++;
		adCounter += counter;
		PlayerPrefs.SetInt("CounterAds", counter);
		if (adCounter >= 3) {
			RequestInterstitial ();
			adCounter = 0;
			counter = 0;
			PlayerPrefs.SetInt("CounterAds", counter);
		}
	}

	public void Level3(){
		Application.LoadLevel("Level3");
		counter++;
		adCounter += counter;
		PlayerPrefs.SetInt("CounterAds", counter);
		if (adCounter >= 3) {
			RequestInterstitial ();
			adCounter = 0;
			counter = 0;
			PlayerPrefs.SetInt("CounterAds", counter);
		}
	}

	public void Level4(){
		Application.LoadLevel("Level4");
		counter++;
		adCounter += counter;
		PlayerPrefs.SetInt("CounterAds", counter);
		if (adCounter >= 3) {
			RequestInterstitial ();
			adCounter = 0;
			counter = 0;
			PlayerPrefs.SetInt("CounterAds", counter);
		}
	}

	public void Level5(){
		Application.LoadLevel("Level5");
		counter++;
		adCounter += counter;
		PlayerPrefs.SetInt("CounterAds", counter);
		if (adCounter >= 3) {
			RequestInterstitial ();
			adCounter = 0;
			counter = 0;
			PlayerPrefs.SetInt("CounterAds", counter);
		}
	}

	public void Level6(){
		Application.LoadLevel("Level6");
		counter++;
		adCounter += counter;
		PlayerPrefs.SetInt("CounterAds", counter);
		if (adCounter >= 3) {
			RequestInterstitial ();
			adCounter = 0;
			counter = 0;
			PlayerPrefs.SetInt("CounterAds", counter);
		}
	}
	

	public void Level7(){
		Application.LoadLevel("Level7");
		counter++;
		adCounter += counter;
		PlayerPrefs.SetInt("CounterAds", counter);
		if (adCounter >= 3) {
			RequestInterstitial ();
			adCounter = 0;
			counter = 0;
			PlayerPrefs.SetInt("CounterAds", counter);
		}
	}
	

	public void Level8(){
		Application.LoadLevel("Level8");
		counter++;
		adCounter += counter;
		PlayerPrefs.SetInt("CounterAds", counter);
		if (adCounter >= 3) {
			RequestInterstitial ();
			adCounter = 0;
			counter = 0;
			PlayerPrefs.SetInt("CounterAds", counter);
		}
	}


	public void Level9(){
		Application.LoadLevel("Level9");
		counter++;
		adCounter += counter;
		PlayerPrefs.SetInt("CounterAds", counter);
		if (adCounter >= 3) {
			RequestInterstitial ();
			adCounter = 0;
			counter = 0;
			PlayerPrefs.SetInt("CounterAds", counter);
		}
	}

	public void Level10(){
		Application.LoadLevel("Level10");
		counter++;
		adCounter += counter;
		PlayerPrefs.SetInt("CounterAds", counter);
		if (adCounter >= 3) {
			RequestInterstitial ();
			adCounter = 0;
			counter = 0;
			PlayerPrefs.SetInt("CounterAds", counter);
		}
	}







}
