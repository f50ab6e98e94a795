/*
 * Scrolls the background 10 units left each frame unless pausar or Bot.chocado is set; at 60 fps
 * that is 600 units per second.
 */
using UnityEngine;

public class moverFondo : MonoBehaviour {

	public GameObject fondo;
	public static bool turbo = false;


	public static bool pausar = false;



	void Update () {

		if (pausar == true) {
			fondo.transform.position = new Vector2 (fondo.transform.position.x , fondo.transform.position.y);
		} else if (Bot.chocado == true) {
			fondo.transform.position = new Vector2 (fondo.transform.position.x , fondo.transform.position.y);
		} else {
			fondo.transform.position = new Vector2 (fondo.transform.position.x - 10f, fondo.transform.position.y);
		}
	}

	/// <summary>
	/// pausar is static, so stop and parado affect every instance.
	/// </summary>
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
