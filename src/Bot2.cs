/*
 * On any collision, shows the final panel and calls pause and stop on its own platform and
 * background mover instances.
 */
using UnityEngine;


public class Bot2 : MonoBehaviour {

	public GameObject panelFinal;
	private moverPlatform platform;
	private moverFondo fondo;

	void Start () {
		platform=new moverPlatform();
		fondo=new moverFondo();
	}


	void OnCollisionEnter2D(Collision2D collisionInfo){
	
		panelFinal.SetActive(true);
		platform.parado ();
		platform.stop ();
		fondo.parado ();
		fondo.stop ();
	}
}
