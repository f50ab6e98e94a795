/*
 * Scrolls platforms left each frame: 30 units normally, 40 in turbo, none while paused or when
 * Bot.chocado is set. Its static flags are separate from moverFondo's, so each script needs its
 * own stop and velocidad calls.
 */
using UnityEngine;

public class moverPlatform : MonoBehaviour {
	
	public GameObject fondo;
	public static bool turbo = false;
	
	
	public static bool pausar = false;
	
	void Update () {
		
		// Pause is checked first. A crash halts the platforms in turbo too.
		if (pausar == true) {
			fondo.transform.position = new Vector2 (fondo.transform.position.x , fondo.transform.position.y);
		
		} else if (turbo == true && Bot.chocado == false) {

		
			// At 60 fps, turbo moves 2400 units a second against 1800 normally.
			fondo.transform.position = new Vector2( fondo.transform.position.x - 40f, fondo.transform.position.y);
		} else if (Bot.chocado == true) {
			fondo.transform.position = new Vector2 (fondo.transform.position.x , fondo.transform.position.y);
		} else {
			fondo.transform.position = new Vector2 (fondo.transform.position.x - 30f, fondo.transform.position.y);
		}
	}
	
	public void stop(){
		pausar = true;
	}
	public void parado(){
		pausar = false;
	}
	public void velocidad(){
		turbo = true;
	}
	
	public void normal(){
		turbo = false;
	}
}
