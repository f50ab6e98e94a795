/*
 * Shows the saved block score on the game-over screen; its two methods reload Level1 or
 * MenuJuegos.
 */
using UnityEngine;
using UnityEngine.UI;


public class GameOver : MonoBehaviour {

	public Text textPuntuacion;
	
	// Use this for initialization
	void Start () {

		textPuntuacion.text = block.puntuacion.ToString();

	}

	public void volverajuar()
	{
		Application.LoadLevel ("Level1");
	}
	
	public void atras(){

		Application.LoadLevel("MenuJuegos");
	}
	
}
