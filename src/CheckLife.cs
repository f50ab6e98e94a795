/*
 * Each frame, once the health bar's fill reaches exactly 0, shows the end panel and stops the
 * background and platform movers. The Image clamps fill at 0, so a drop from 0.1 by 0.3 gives 0.
 */
using UnityEngine;
using UnityEngine.UI;


public class CheckLife : MonoBehaviour {
	public GameObject barra;
	public GameObject panel;
	private moverPlatform platform;
	private moverFondo fondo;
	private PlayerRunner player;

	void Start () {
		platform=new moverPlatform();
		fondo=new moverFondo();
		player=new PlayerRunner ();
	}
	
	// Update is called once per frame
	void Update () {
		if (barra.GetComponent<Image>().fillAmount == 0) {
			panel.SetActive (true);
			fondo.stop ();
			platform.stop ();
		}
		
	
	}
}
