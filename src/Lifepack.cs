/*
 * On collision, adds 0.3 to the health bar fill, which the Image clamps at 1. It then deactivates
 * its own object so it does not collide again while inactive.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lifepack : MonoBehaviour {

	public GameObject gaticornio;
	public GameObject panelFinal;
	public Image health;
	private moverPlatform platform;
	private moverFondo fondo;
	
	// Use this for initialization
	void Start () {
		platform=new moverPlatform();
		fondo=new moverFondo();

	}

	void OnCollisionEnter2D(Collision2D collisionInfo){
	health.fillAmount+=0.3f;
	gameObject.SetActive(false);
		if (health.fillAmount == 0) {
			panelFinal.SetActive(true);
			platform.stop ();
			fondo.stop ();
		}
	}

}
