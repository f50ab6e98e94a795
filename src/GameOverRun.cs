/*
 * Shows the star result for one finished level and hides a run of Nivel objects. Awake loads ten
 * per-level scores from PlayerPrefs into moneda's static fields. Start runs after Awake: it copies
 * those scores into this class's statics, forces a level's score to 30 when moneda's matching flag
 * is set, and then uses id to pick one score. A score of exactly 10, 20 or 30 turns on one, two or
 * three stars and deactivates Nivel objects, and a full score also clears that level's flag. Start
 * ends by writing the ten p fields back under the keys Awake read.
 */
using UnityEngine;




public class GameOverRun : MonoBehaviour {
		
	/// <summary>
	/// Level number set in the scene. Values 1 to 10 select a case below; any other value skips the
	/// switch, but the save at the end of Start still runs.
	/// </summary>
	public int id;

	public static int estrellabool1=0;
	public static int estrellabool2=0;
	public static int estrellabool3=0;

	/// <summary>
	/// Working copies of the ten saved scores, one per level. They are filled in Start and read by
	/// the switch.
	/// </summary>
	public static int puntuacion;
	public static int puntuacion2;
	public static int puntuacion3;
	public static int puntuacion4;
	public static int puntuacion5;
	public static int puntuacion6;
	public static int puntuacion7;
	public static int puntuacion8;
	public static int puntuacion9;
	public static int puntuacion10;


	/// <summary>
	/// Star objects: a score of 10 shows estrella3 only, 20 shows estrella2 and estrella3, and 30
	/// shows all three.
	/// </summary>
	public GameObject estrella1;
	public GameObject estrella2;
	public GameObject estrella3;

	/// <summary>
	/// This class only ever deactivates Nivel2 to Nivel10, and which ones it deactivates depends on
	/// id.
	/// </summary>
	public GameObject Nivel2;
	public GameObject Nivel3;
	public GameObject Nivel4;
	public GameObject Nivel5;
	public GameObject Nivel6;
	public GameObject Nivel7;
	public GameObject Nivel8;
	public GameObject Nivel9;
	public GameObject Nivel10;



	/// <summary>
	/// Values written under the monedaPuntuacion keys at the end of Start, replacing what Awake
	/// loaded.
	/// </summary>
	public static int p;
	public static int p2;
	public static int p3;
	public static int p4;
	public static int p5;
	public static int p6;
	public static int p7;
	public static int p8;
	public static int p9;
	public static int p10;



	/// <summary>
	/// Awake runs before Start, so moneda's fields already hold the saved scores when Start copies
	/// them. A missing key reads as 0, so a level with no saved score counts as 0 and gets no
	/// stars.
	/// </summary>
	void Awake(){
		
		moneda.puntuacion=PlayerPrefs.GetInt ("monedaPuntuacion");
		moneda.puntuacion2=PlayerPrefs.GetInt ("monedaPuntuacion2");
		moneda.puntuacion3=PlayerPrefs.GetInt ("monedaPuntuacion3");
		moneda.puntuacion4=PlayerPrefs.GetInt ("monedaPuntuacion4");
		moneda.puntuacion5=PlayerPrefs.GetInt ("monedaPuntuacion5");
		moneda.puntuacion6=PlayerPrefs.GetInt ("monedaPuntuacion6");
		moneda.puntuacion7=PlayerPrefs.GetInt ("monedaPuntuacion7");
		moneda.puntuacion8=PlayerPrefs.GetInt ("monedaPuntuacion8");
		moneda.puntuacion9=PlayerPrefs.GetInt ("monedaPuntuacion9");
		moneda.puntuacion10=PlayerPrefs.GetInt ("monedaPuntuacion10");
	}

	void Start () {
		// Copies are taken first so the flags below can override them without changing moneda's
		// loaded values.
		puntuacion=moneda.puntuacion;
		puntuacion2=moneda.puntuacion2;
		puntuacion3=moneda.puntuacion3;
		puntuacion4=moneda.puntuacion4;
		puntuacion5=moneda.puntuacion5;
		puntuacion6=moneda.puntuacion6;
		puntuacion7=moneda.puntuacion7;
		puntuacion8=moneda.puntuacion8;
		puntuacion9=moneda.puntuacion9;
		puntuacion10=moneda.puntuacion10;


		// A set flag forces that level to a full score. For example, a loaded 20 with moneda.p3
		// true becomes puntuacion3 = 30, which shows three stars in case 3.
		if (moneda.p) {
			puntuacion=30;
		}
		if (moneda.p2) {
			puntuacion2=30;
		}
		if (moneda.p3) {
			puntuacion3=30;
		}
		if (moneda.p4) {
			puntuacion4=30;
		}
		if (moneda.p5) {
			puntuacion5=30;
		}
		if (moneda.p6) {
			puntuacion6=30;
		}
		if (moneda.p7) {
			puntuacion7=30;
		}
		if (moneda.p8) {
			puntuacion8=30;
		}
		if (moneda.p9) {
			puntuacion9=30;
		}
		if (moneda.p10) {
			puntuacion10=30;
		}




		// Only the score that matches id is examined. Stars change only when it equals 10, 20 or
		// 30 exactly, so values such as 0, 15 or 40 leave the stars as they were placed in the
		// scene.
		switch(id) {

		// Level 1 deactivates Nivel2 whichever of the three scores matches.
		case 1:
			// These are separate ifs rather than else-if, but exact equality lets at most one of
			// them fire.
			if (puntuacion == 10){
				estrella1.SetActive (false);
				estrella2.SetActive (false);
				estrella3.SetActive (true);

				Debug.Log ("Estrella1");
				Nivel2.SetActive (false);
				
			}

			if (puntuacion == 20){
				estrella1.SetActive (false);
				estrella2.SetActive (true);
				estrella3.SetActive (true);

				Debug.Log ("Estrella2");
				Nivel2.SetActive (false);
			}
			if (puntuacion == 30){
				estrella1.SetActive (true);
				estrella2.SetActive (true);
				estrella3.SetActive (true);

				Debug.Log ("Estrella3");
				Nivel2.SetActive (false);

				// A full score clears moneda.p, so the next Start reads the loaded score instead
				// of forcing 30. Lower scores leave the flag as it was.
				moneda.p = false;
			}
			break;
			
		// Level 2 uses the same star pattern and deactivates Nivel2 and Nivel3 for any of the
		// three scores.
		case 2:
			if (puntuacion2 == 10){
				estrella1.SetActive (false);
				estrella2.SetActive (false);
				estrella3.SetActive (true);

				Nivel2.SetActive (false);
				Nivel3.SetActive(false);

			}

			
			if (puntuacion2 == 20){
				estrella1.SetActive (false);
				estrella2.SetActive (true);
				estrella3.SetActive (true);

				Nivel2.SetActive (false);
				Nivel3.SetActive(false);
			}


			if (puntuacion2 == 30){
				estrella1.SetActive (true);
				estrella2.SetActive (true);
				estrella3.SetActive (true);


				Nivel2.SetActive (false);
				Nivel3.SetActive(false);

				// Each full-score branch clears only the flag of its own level, here moneda.p2.
				moneda.p2 = false;

			}

			break;

		// Level 3 extends the deactivated range to Nivel2 through Nivel4.
		case 3:

			
			if (puntuacion3 == 10){
				estrella1.SetActive (false);
				estrella2.SetActive (false);
				estrella3.SetActive (true);

				Nivel2.SetActive (false);
				Nivel3.SetActive(false);
				Nivel4.SetActive(false);

			}


			if (puntuacion3 == 20){
				estrella1.SetActive (false);
				estrella2.SetActive (true);
				estrella3.SetActive (true);

				Nivel2.SetActive (false);
				Nivel3.SetActive(false);
				Nivel4.SetActive(false);
			}


			if (puntuacion3 == 30){
				estrella1.SetActive (true);
				estrella2.SetActive (true);
				estrella3.SetActive (true);


				Nivel2.SetActive (false);
				Nivel3.SetActive(false);
				Nivel4.SetActive(false);

				moneda.p3 = false;

			}
			
			break;

		// Level 4 deactivates Nivel2 through Nivel5. For ids 1 to 9 the range ends one past id.
		case 4:

			
			if (puntuacion4 == 10){
				estrella1.SetActive (false);
				estrella2.SetActive (false);
				estrella3.SetActive (true);

				Nivel2.SetActive (false);
				Nivel3.SetActive(false);
				Nivel4.SetActive(false);
				Nivel5.SetActive(false);

			}


			if (puntuacion4 == 20){
				estrella1.SetActive (false);
				estrella2.SetActive (true);
				estrella3.SetActive (true);

				Nivel2.SetActive (false);
				Nivel3.SetActive(false);
				Nivel4.SetActive(false);
				Nivel5.SetActive(false);

			}


			if (puntuacion4 == 30){
				estrella1.SetActive (true);
				estrella2.SetActive (true);
				estrella3.SetActive (true);


				Nivel2.SetActive (false);
				Nivel3.SetActive(false);
				Nivel4.SetActive(false);
				Nivel5.SetActive(false);

				moneda.p4 = false;

			}

			break;

		// Level 5 deactivates Nivel2 through Nivel6.
		case 5:


			
			if (puntuacion5 == 10){
				estrella1.SetActive (false);
				estrella2.SetActive (false);
				estrella3.SetActive (true);

				Nivel2.SetActive (false);
				Nivel3.SetActive(false);
				Nivel4.SetActive(false);
				Nivel5.SetActive(false);
				Nivel6.SetActive(false);

			}


			if (puntuacion5 == 20){
				estrella1.SetActive (false);
				estrella2.SetActive (true);
				estrella3.SetActive (true);

				Nivel2.SetActive (false);
				Nivel3.SetActive(false);
				Nivel4.SetActive(false);
				Nivel5.SetActive(false);
				Nivel6.SetActive(false);
			}


			if (puntuacion5 == 30){
				estrella1.SetActive (true);
				estrella2.SetActive (true);
				estrella3.SetActive (true);

				// Here the flag is cleared before the deactivations. Nothing in between reads it,
				// so the order makes no difference.
				moneda.p5 = false;

				Nivel2.SetActive (false);
				Nivel3.SetActive(false);
				Nivel4.SetActive(false);
				Nivel5.SetActive(false);
				Nivel6.SetActive(false);

			}
			
			break;

		// Level 6 deactivates Nivel2 through Nivel7.
		case 6:
			
			if (puntuacion6 == 10){
				estrella1.SetActive (false);
				estrella2.SetActive (false);
				estrella3.SetActive (true);

				Nivel2.SetActive (false);
				Nivel3.SetActive(false);
				Nivel4.SetActive(false);
				Nivel5.SetActive(false);
				Nivel6.SetActive(false);
				Nivel7.SetActive(false);

			}


			if (puntuacion6 == 20){
				estrella1.SetActive (false);
				estrella2.SetActive (true);
				estrella3.SetActive (true);

				Nivel2.SetActive (false);
				Nivel3.SetActive(false);
				Nivel4.SetActive(false);
				Nivel5.SetActive(false);
				Nivel6.SetActive(false);
				Nivel7.SetActive(false);
			}


			if (puntuacion6 == 30){
				estrella1.SetActive (true);
				estrella2.SetActive (true);
				estrella3.SetActive (true);

				Nivel2.SetActive (false);
				Nivel3.SetActive(false);
				Nivel4.SetActive(false);
				Nivel5.SetActive(false);
				Nivel6.SetActive(false);
				Nivel7.SetActive(false);

				moneda.p6 = false;

			}
			
			break;

		// Level 7 deactivates Nivel2 through Nivel8.
		case 7:
			
			if (puntuacion7 == 10){
				estrella1.SetActive (false);
				estrella2.SetActive (false);
				estrella3.SetActive (true);

				Nivel2.SetActive (false);
				Nivel3.SetActive(false);
				Nivel4.SetActive(false);
				Nivel5.SetActive(false);
				Nivel6.SetActive(false);
				Nivel7.SetActive(false);
				Nivel8.SetActive(false);

			}


			if (puntuacion7 == 20){
				estrella1.SetActive (false);
				estrella2.SetActive (true);
				estrella3.SetActive (true);

				Nivel2.SetActive (false);
				Nivel3.SetActive(false);
				Nivel4.SetActive(false);
				Nivel5.SetActive(false);
				Nivel6.SetActive(false);
				Nivel7.SetActive(false);
				Nivel8.SetActive(false);
			}


			if (puntuacion7 == 30){
				estrella1.SetActive (true);
				estrella2.SetActive (true);
				estrella3.SetActive (true);

				Nivel2.SetActive (false);
				Nivel3.SetActive(false);
				Nivel4.SetActive(false);
				Nivel5.SetActive(false);
				Nivel6.SetActive(false);
				Nivel7.SetActive(false);
				Nivel8.SetActive(false);

				moneda.p7 = false;

			}
			
			break;

		// Level 8 deactivates Nivel2 through Nivel9.
		case 8:
			
			if (puntuacion8 == 10){
				estrella1.SetActive (false);
				estrella2.SetActive (false);
				estrella3.SetActive (true);

				Nivel2.SetActive (false);
				Nivel3.SetActive(false);
				Nivel4.SetActive(false);
				Nivel5.SetActive(false);
				Nivel6.SetActive(false);
				Nivel7.SetActive(false);
				Nivel8.SetActive(false);
				Nivel9.SetActive(false);

			}


			if (puntuacion8 == 20){
				estrella1.SetActive (false);
				estrella2.SetActive (true);
				estrella3.SetActive (true);

				Nivel2.SetActive (false);
				Nivel3.SetActive(false);
				Nivel4.SetActive(false);
				Nivel5.SetActive(false);
				Nivel6.SetActive(false);
				Nivel7.SetActive(false);
				Nivel8.SetActive(false);
				Nivel9.SetActive(false);
			}


			if (puntuacion8 == 30){
				estrella1.SetActive (true);
				estrella2.SetActive (true);
				estrella3.SetActive (true);

				Nivel2.SetActive (false);
				Nivel3.SetActive(false);
				Nivel4.SetActive(false);
				Nivel5.SetActive(false);
				Nivel6.SetActive(false);
				Nivel7.SetActive(false);
				Nivel8.SetActive(false);
				Nivel9.SetActive(false);

				moneda.p8 = false;

			}
			
			break;

		// Level 9 deactivates Nivel2 through Nivel10, the last Nivel field.
		case 9:
		


			
			if (puntuacion9 == 10){
				estrella1.SetActive (false);
				estrella2.SetActive (false);
				estrella3.SetActive (true);

				Nivel2.SetActive (false);
				Nivel3.SetActive(false);
				Nivel4.SetActive(false);
				Nivel5.SetActive(false);
				Nivel6.SetActive(false);
				Nivel7.SetActive(false);
				Nivel8.SetActive(false);
				Nivel9.SetActive(false);
				Nivel10.SetActive(false);

			}


			if (puntuacion9 == 20){
				estrella1.SetActive (false);
				estrella2.SetActive (true);
				estrella3.SetActive (true);

				Nivel2.SetActive (false);
				Nivel3.SetActive(false);
				Nivel4.SetActive(false);
				Nivel5.SetActive(false);
				Nivel6.SetActive(false);
				Nivel7.SetActive(false);
				Nivel8.SetActive(false);
				Nivel9.SetActive(false);
				Nivel10.SetActive(false);

			}


			if (puntuacion9 == 30){
				estrella1.SetActive (true);
				estrella2.SetActive (true);
				estrella3.SetActive (true);

				Nivel2.SetActive (false);
				Nivel3.SetActive(false);
				Nivel4.SetActive(false);
				Nivel5.SetActive(false);
				Nivel6.SetActive(false);
				Nivel7.SetActive(false);
				Nivel8.SetActive(false);
				Nivel9.SetActive(false);
				Nivel10.SetActive(false);

				moneda.p9 = false;
			}
			
			break;

		// Level 10 deactivates the same Nivel2 through Nivel10 set as level 9, since the range
		// stops at Nivel10. At 30 the calls list Nivel5 before Nivel4, which changes nothing.
		case 10:


			
			if (puntuacion10 == 10){
				estrella1.SetActive (false);
				estrella2.SetActive (false);
				estrella3.SetActive (true);

				Nivel2.SetActive (false);
				Nivel3.SetActive(false);
				Nivel4.SetActive(false);
				Nivel5.SetActive(false);
				Nivel6.SetActive(false);
				Nivel7.SetActive(false);
				Nivel8.SetActive(false);
				Nivel9.SetActive(false);
				Nivel10.SetActive(false);

			}


			if (puntuacion10 == 20){
				estrella1.SetActive (false);
				estrella2.SetActive (true);
				estrella3.SetActive (true);

				Nivel2.SetActive (false);
				Nivel3.SetActive(false);
				Nivel4.SetActive(false);
				Nivel5.SetActive(false);
				Nivel6.SetActive(false);
				Nivel7.SetActive(false);
				Nivel8.SetActive(false);
				Nivel9.SetActive(false);
				Nivel10.SetActive(false);

			}


			if (puntuacion10 == 30){
				estrella1.SetActive (true);
				estrella2.SetActive (true);
				estrella3.SetActive (true);

				Nivel2.SetActive (false);
				Nivel3.SetActive(false);
				Nivel5.SetActive(false);
				Nivel4.SetActive(false);
				Nivel6.SetActive(false);
				Nivel7.SetActive(false);
				Nivel8.SetActive(false);
				Nivel9.SetActive(false);
				Nivel10.SetActive(false);

				moneda.p10 = false;
			}
			
			break;


		}


		// Saved under the same keys Awake reads, so the next GameOverRun that loads gets these p
		// values rather than the puntuacion copies.
		PlayerPrefs.SetInt ("monedaPuntuacion", p);
		PlayerPrefs.SetInt ("monedaPuntuacion2", p2);
		PlayerPrefs.SetInt ("monedaPuntuacion3", p3);
		PlayerPrefs.SetInt ("monedaPuntuacion4", p4);
		PlayerPrefs.SetInt ("monedaPuntuacion5", p5);
		PlayerPrefs.SetInt ("monedaPuntuacion6", p6);
		PlayerPrefs.SetInt ("monedaPuntuacion7", p7);
		PlayerPrefs.SetInt ("monedaPuntuacion8", p8);
		PlayerPrefs.SetInt ("monedaPuntuacion9", p9);
		PlayerPrefs.SetInt ("monedaPuntuacion10", p10);

		// Flushes the preferences to disk now rather than only when the application quits.
		PlayerPrefs.Save ();

	}



	/// <summary>
	/// Button handler that returns to the MenuJuegos scene; the scores were already saved in Start.
	/// </summary>
	public void atras(){

		Application.LoadLevel("MenuJuegos");
	}

	

}
