/*
 * Each collision lowers the health bar fill by 0.3, clamped at 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class MonstruosAgua : MonoBehaviour {
	public GameObject gaticornio;
	public Image health;
	public static int n=0;

	void OnCollisionEnter2D(Collision2D collisionInfo){
		health.fillAmount-=0.3f;
	}
	
}
