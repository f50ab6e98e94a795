/*
 * Tracks money that grows with play time and a level bar, held in static fields and saved to
 * PlayerPrefs each frame. Awake loads the saved values, Start fills defaults on a first run, and
 * Update advances money and handles level-ups.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Money : MonoBehaviour {
	public static float timePassed;
	public static float aux;
	public static float quantity;
	public static float LevelAmount;
	public static float auxLevel = 100f;
	public static int actualLevel = 1;

	public Text text;
	public TextMesh textLevel;
	public GameObject levelup;
	public GameObject barraCarga;


	string money = string.Empty;
	
	// Use this for initialization
	void Start () {


		// Zero means nothing was saved, so a first run starts with 500 money.
		if (PlayerPrefs.GetFloat ("SavedMoney") == 0f) {
						timePassed = 500f;
						
				}

		if (PlayerPrefs.GetInt ("SavedLevel") == 0) {
						actualLevel = 1;
						auxLevel = 100f;
				}

		levelup.SetActive (false);


		}
	
	// Update is called once per frame
	void Update () {
		// Over one minute deltaTime sums to 60, so money rises by 5 per minute; quantity
		// truncates, so 500.9 shows as 500.
		timePassed += Time.deltaTime * 5f/60f;
		quantity = (int)(timePassed);
		PlayerPrefs.SetFloat ("SavedMoney", timePassed);
		money = quantity.ToString ();  
		text.text = money;

		textLevel.text = actualLevel.ToString();

		barraCarga.GetComponent<Image> ().fillAmount = LevelAmount / auxLevel;

		// From threshold 100, reaching 100 gives level 2, resets progress, raises the threshold to
		// 125 and adds 25 money.
		if (LevelAmount >= auxLevel) {
			actualLevel++;
			Debug.Log("Nuevo nivel! Nivel: " + actualLevel);
			Debug.Log("Cantidad de nivel: " + LevelAmount);
				
			levelup.SetActive(true);

			LevelAmount = 0;
			auxLevel += 25f;
			timePassed += 25f;

			if(barraCarga.GetComponent<Image>().fillAmount >= 1f)
			{
			barraCarga.GetComponent<Image>().fillAmount = 0f;
			}

				StartCoroutine (time ());
		}

		PlayerPrefs.SetInt ("SavedLevel", actualLevel);
		PlayerPrefs.SetFloat ("LevelAmount", LevelAmount);
		PlayerPrefs.SetFloat ("AuxLevel", auxLevel);

		PlayerPrefs.Save ();
	}

	void Awake (){
		text = GetComponent<Text> ();
		timePassed = PlayerPrefs.GetFloat ("SavedMoney");
		LevelAmount = PlayerPrefs.GetFloat ("LevelAmount");
		actualLevel = PlayerPrefs.GetInt ("SavedLevel");
		auxLevel = PlayerPrefs.GetFloat ("AuxLevel");
	
	}

	IEnumerator time()
	{
		yield return new WaitForSeconds (2);
		levelup.SetActive (false);
	}
}
