/*
 * Each block adds a hit to a static score shared with GameOver, then destroys itself; ten hits
 * show the result panel and hide the ball.
 */
using UnityEngine;
using UnityEngine.UI;



public class block : MonoBehaviour {

	public static int puntuacion;
    public Text textPuntuacion;
	public Text textResultado;
	public GameObject panel;
	public GameObject ball;
	

	
	// Use this for initialization
	void Start () {
		puntuacion = 0; 
	}

	void OnCollisionEnter2D(Collision2D collisionInfo)
	{
		Destroy (gameObject);
		puntuacion = puntuacion + 1;
		textPuntuacion.text = puntuacion.ToString();
	
		// Stores Money's current total plus this score.
		PlayerPrefs.SetFloat ("SavedMoney", Money.timePassed + puntuacion);

		if(puntuacion >= 10) 
		{
			textResultado.GetComponent<Text> ().text = textPuntuacion.text + "/10";
			panel.SetActive(true);
			ball.SetActive (false);
		}
	}
}
