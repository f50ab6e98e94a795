/*
 * Shows one, two or three stars when moneda.puntuacion is exactly 10, 20 or 30. Its buttons replay
 * Level1 or return to MenuJuegos.
 */
using UnityEngine;


public class GameOverRun2 : MonoBehaviour {
	
	public int id;

	public static int estrellabool1;
	public static int estrellabool2;
	public static int estrellabool3;
	
	public GameObject estrella1;
	public GameObject estrella2;
	public GameObject estrella3;


	void Awake(){

	}

	void Start () {
		if (moneda.puntuacion == 10){
			estrella1.SetActive (false);
			estrella2.SetActive (false);
			estrella3.SetActive (true);

		}
	


		
		if (moneda.puntuacion == 20){
			estrella1.SetActive (false);
			estrella2.SetActive (true);
			estrella3.SetActive (true);



		}


		if (moneda.puntuacion == 30){
			estrella1.SetActive (true);
			estrella2.SetActive (true);
			estrella3.SetActive (true);


		
		}


		Debug.Log ("id" + id);

	}



	/// <summary>
	/// Replay requests Level1 and then zeroes the three estrellabool statics.
	/// </summary>
	public void volverajugar(){
		
		Application.LoadLevel("Level1");
		estrellabool1=0;
		estrellabool2=0;
		estrellabool3=0;
		
	}

	public void atras(){
		
		Application.LoadLevel("MenuJuegos");
	}
	
}
