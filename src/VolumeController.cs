using UnityEngine;
using UnityEngine.UI;

public class VolumeController : MonoBehaviour {

	public Button button;

	public Sprite vol_off, vol_on;

	private static bool AudioBegin = false;


	bool pressed = false;
	int aux;


	// Use this for initialization

	void Awake () 
	{
		// A copy kept from an earlier scene already holds the music, so this one goes.
		if (AudioBegin) {
			Destroy (gameObject);
			return;
		}

		// If "MusicOn" was never saved, GetInt returns 0, so on first launch the music does not
		// start playing.
		aux = PlayerPrefs.GetInt ("MusicOn");
		if (aux == 1) {
			button.GetComponent<AudioSource> ().Play();

		}
		// The object is kept across scene loads.
		DontDestroyOnLoad (gameObject);
		AudioBegin = true;

	}

	public void changeImage ()
	{
		// pressed always starts as false, whatever was saved, so the first press always mutes and
		// saves 0.
		pressed = !pressed;

		if (pressed) 
		{
			button.GetComponent<Image> ().sprite = vol_off;
			button.GetComponent<AudioSource> ().mute = true;
			PlayerPrefs.SetInt ("MusicOn", 0);

		}

		else 
		{
			button.GetComponent<Image> ().sprite = vol_on;
			button.GetComponent<AudioSource> ().mute = false;
			// Music that was off at start has not been played yet.
			if (!button.GetComponent<AudioSource> ().isPlaying) {
				button.GetComponent<AudioSource> ().Play ();
			}
			PlayerPrefs.SetInt ("MusicOn", 1);



		}
	}
}
