/*
 * Saves a flag for each active star under keys estrellaboolL21 to estrellaboolL23, then reloads
 * all three flags from PlayerPrefs every frame. Start zeroes them, but the first Update replaces
 * them with saved values, so a star earned once stays 1.
 */
using UnityEngine;

public class cuentaEstrellas2 : MonoBehaviour {

	public GameObject estrella1;
	public GameObject estrella2;
	public GameObject estrella3;
	public static int estrellabool1 = 0;
	public static int estrellabool2; 
	public static int estrellabool3;
	
	// Use this for initialization
	void Start () {
		estrellabool1 = 0;
		estrellabool2 = 0;
		estrellabool3 = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (estrella1.activeSelf) {
			cuentaEstrellas2.estrellabool1 = 1;
			PlayerPrefs.SetInt("estrellaboolL21", estrellabool1);
		}
		if (estrella2.activeSelf) {
			cuentaEstrellas2.estrellabool2 = 1;
			PlayerPrefs.SetInt("estrellaboolL22", estrellabool2);
		}
		if (estrella3.activeSelf) {
			cuentaEstrellas2.estrellabool3 = 1;
			PlayerPrefs.SetInt("estrellaboolL23", estrellabool3);
		}

		PlayerPrefs.Save ();

		estrellabool1 = PlayerPrefs.GetInt("estrellaboolL21");
		estrellabool2 = PlayerPrefs.GetInt("estrellaboolL22");
		estrellabool3 = PlayerPrefs.GetInt("estrellaboolL23");





	
	}
}
