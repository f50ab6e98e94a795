/*
 * Collects coins per level: a hit adds 10 to the loaded scene's static counter, copies it to
 * GameOverRun, turns on one, two or three stars at 10, 20 or 30, then hides the coin. The counters
 * are static, so every coin in a scene adds to the same one, and cuentaEstrellas zeroes it when a
 * level starts. Update saves all ten counters to PlayerPrefs every frame.
 */
using UnityEngine;

public class moneda : MonoBehaviour {

	public GameObject estrella1;
	public GameObject estrella2;
	public GameObject estrella3;
	public static int puntuacion = 0;
	public static int puntuacion2;
	public static int puntuacion3;
	public static int puntuacion4;
	public static int puntuacion5;
	public static int puntuacion6;
	public static int puntuacion7;
	public static int puntuacion8;
	public static int puntuacion9;
	public static int puntuacion10;
	public static bool p = false;
	public static bool p2 = false;
	public static bool p3 = false;
	public static bool p4 = false;
	public static bool p5 = false;
	public static bool p6 = false;
	public static bool p7 = false;
	public static bool p8 = false;
	public static bool p9 = false;
	public static bool p10 = false;





	// Use this for initialization
	void Start () {
		// Stars start hidden; only collisions turn them on.
		estrella1.SetActive (false);
		estrella2.SetActive (false);
		estrella3.SetActive (false);

	}

	
	/// <summary>
	/// Unity calls this on any contact with the coin's collider, and the counter rises by 10
	/// whatever touched it.
	/// </summary>
	void OnCollisionEnter2D(Collision2D collisionInfo)
	{
		// The current level's counter, which alone sets the stars below.
		int puntuacionNivel = 0;

		// Each case picks the level from the scene name; an unknown name leaves puntuacionNivel at
		// 0, so no star changes.
		switch (Application.loadedLevelName) 
		{
		case "Level1":
			puntuacion = puntuacion + 10;
			Debug.Log ("Puntuacion: " + puntuacion);
			// GameOverRun gets each new value, so it sees 10, 20 and 30 in turn.
			GameOverRun.p= puntuacion;
			// Reaching exactly 30, which takes three coins, sets the level's flag p; a fourth coin
			// makes 40, which skips this branch but leaves p true.
			if(puntuacion==30){
				p = true;
				GameOverRun.p = 30;
				puntuacion = 30;
			
				}
			puntuacionNivel = puntuacion;
			break;

		case "Level2":
			puntuacion2 = puntuacion2+10;
			GameOverRun.p2 = puntuacion2;
			if(puntuacion2==30){
				p2 = true;
				puntuacion2 = 30;
				GameOverRun.p2 = 30;
				
			}

			puntuacionNivel = puntuacion2;
			break;
		case "Level3":
			puntuacion3 = puntuacion3+10;
			GameOverRun.p3 = puntuacion3;
			if(puntuacion3==30){
				p3 = true;
				puntuacion3 = 30;
				GameOverRun.p3 = 30;
				
				
			}

			puntuacionNivel = puntuacion3;
			break;
		case "Level4":
			puntuacion4 = puntuacion4+10;
			GameOverRun.p4 = puntuacion4;
			if(puntuacion4==30){
				p4 = true;
				puntuacion4 = 30;
				GameOverRun.p4 = 30;
				
				
			}

			puntuacionNivel = puntuacion4;
			break;
		case "Level5":
			puntuacion5 = puntuacion5+10;
			GameOverRun.p5 = puntuacion5;
			if(puntuacion5==30){
				p5 = true;
				puntuacion5 = 30;
				GameOverRun.p5 = 30;
				
				
			}

			puntuacionNivel = puntuacion5;
			break;
		case "Level6":
			puntuacion6 = puntuacion6+10;
			GameOverRun.p6 = puntuacion6;
			if(puntuacion6==30){
				p6 = true;
				puntuacion6 = 30;
				GameOverRun.p6 = 30;
				
				
			}

			puntuacionNivel = puntuacion6;
			break;
		case "Level7":
			puntuacion7 = puntuacion7+10;
			GameOverRun.p7= puntuacion7;
			if(puntuacion7==30){
				p7 = true;
				GameOverRun.p7 = 30;
				puntuacion7 = 30;
				
				
			}

			puntuacionNivel = puntuacion7;
			break;
		case "Level8":
			puntuacion8 = puntuacion8+10;
			GameOverRun.p8 = puntuacion8;
			if(puntuacion8==30){
				p8 = true;
				puntuacion8 = 30;
				GameOverRun.p8 = 30;
				
				
			}

			puntuacionNivel = puntuacion8;
			break;
		case "Level9":
			puntuacion9 = puntuacion9+10;
			GameOverRun.p9 = puntuacion9;
			if(puntuacion9==30){
				p9 = true;
				puntuacion9 = 30;
				GameOverRun.p9 = 30;
				
				
			}

			puntuacionNivel = puntuacion9;
			break;
		case "Level10":
			puntuacion10 = puntuacion10+10;
			GameOverRun.p10 = puntuacion10;
			if(puntuacion10==30){
				p10 = true;
				puntuacion10 = 30;
				GameOverRun.p10 = 30;
				
				
			}

			puntuacionNivel = puntuacion10;
			break;
		}



		// Stars follow the counter: 10 shows one, 20 two, 30 three; any other value such as 40
		// leaves them as they were.
		if (puntuacionNivel == 10) 
		{
			estrella1.SetActive (true);
			estrella2.SetActive (false);
			estrella3.SetActive (false);
		}
		
		if (puntuacionNivel == 20) 
		{
			estrella1.SetActive (true);
			estrella2.SetActive (true);
			estrella3.SetActive (false);
		}
		
		if (puntuacionNivel == 30) 
		{
			estrella1.SetActive (true);
			estrella2.SetActive (true);
			estrella3.SetActive (true);
			
		}


		// Deactivating the coin stops further collisions from it and stops its own Update; other
		// active coins keep saving.
		gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {

		// The first key has no number, while Level2 to Level10 use suffixes 2 to 10.
		PlayerPrefs.SetInt ("monedaPuntuacion", puntuacion);
		PlayerPrefs.SetInt("monedaPuntuacion2", puntuacion2);
		PlayerPrefs.SetInt("monedaPuntuacion3", puntuacion3);
		PlayerPrefs.SetInt("monedaPuntuacion4", puntuacion4);
		PlayerPrefs.SetInt("monedaPuntuacion5", puntuacion5);
		PlayerPrefs.SetInt("monedaPuntuacion6", puntuacion6);
		PlayerPrefs.SetInt("monedaPuntuacion7", puntuacion7);
		PlayerPrefs.SetInt("monedaPuntuacion8", puntuacion8);
		PlayerPrefs.SetInt("monedaPuntuacion9", puntuacion9);
		PlayerPrefs.SetInt("monedaPuntuacion10", puntuacion10);

		PlayerPrefs.Save ();


		
	}
}
