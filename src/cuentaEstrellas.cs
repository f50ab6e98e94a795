/*
 * Turns the level's collected stars into saved flags and shows the matching final stars. Start
 * clears the flags and zeroes the moneda counter for the scene loaded by name; Update then writes
 * each active star's flag and reloads all three from PlayerPrefs.
 */
using UnityEngine;

public class cuentaEstrellas : MonoBehaviour
{

	public GameObject estrella1;
	public GameObject estrella2;
	public GameObject estrella3;
	public GameObject estrellafinal1;
	public GameObject estrellafinal2;
	public GameObject estrellafinal3;
	public static int estrellabool1 = 0;
	public static int estrellabool2; 
	public static int estrellabool3;
	public static int estrellas;
	public static int[] recuentoEstrellas;



	// Use this for initialization
	void Start ()
	{
		recuentoEstrellas = new int[10];

		estrellabool1 = 0;
		estrellabool2 = 0;
		estrellabool3 = 0;


		// Scene names outside Level1 to Level10 leave every counter unchanged.
		switch (Application.loadedLevelName) {
		case "Level1":
			moneda.puntuacion = 0;
			break;
		case "Level2":
			moneda.puntuacion2 = 0;
			break;
		case "Level3":
			moneda.puntuacion3 = 0;
			break;
		case "Level4":
			moneda.puntuacion4 = 0;
			break;
		case "Level5":
			moneda.puntuacion5 = 0;
			break;
		case "Level6":
			moneda.puntuacion6 = 0;
			break;
		case "Level7":
			moneda.puntuacion7 = 0;
			break;
		case "Level8":
			moneda.puntuacion8 = 0;
			break;
		case "Level9":
			moneda.puntuacion9 = 0;
			break;
		case "Level10":
			moneda.puntuacion10 = 0;
			break;
		}

		
	}
	
	// Update is called once per frame
	void Update ()
	{

	
	
		// The checks run in order, so estrellas ends as the highest active star: stars 1 and 2
		// active give 2, and with none active it keeps its last value.
		if (estrella1.activeSelf) {
			cuentaEstrellas.estrellabool1 = 1;
			cuentaEstrellas.estrellas = 1;
			estrellafinal1.SetActive (true);
			PlayerPrefs.SetInt ("estrellabool1", estrellabool1);
		}
		if (estrella2.activeSelf) {
			cuentaEstrellas.estrellabool2 = 1;
			cuentaEstrellas.estrellas = 2;
			estrellafinal2.SetActive (true);
			PlayerPrefs.SetInt ("estrellabool2", estrellabool2);
		}
		if (estrella3.activeSelf) {
			cuentaEstrellas.estrellabool3 = 1;
			cuentaEstrellas.estrellas = 3;
			estrellafinal3.SetActive (true);
			PlayerPrefs.SetInt ("estrellabool3", estrellabool3);
		}

		PlayerPrefs.Save ();

		// Reading back after saving keeps a flag at 1 from an earlier session even when its star
		// is inactive now.
		estrellabool1 = PlayerPrefs.GetInt ("estrellabool1");
		estrellabool2 = PlayerPrefs.GetInt ("estrellabool2");
		estrellabool3 = PlayerPrefs.GetInt ("estrellabool3");

	}
}
