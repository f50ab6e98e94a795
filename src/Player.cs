/*
 * Each physics step puts the bar at the mouse x and a fixed y of 110.
 */
using UnityEngine;

public class Player : MonoBehaviour {
	public GameObject barra;
	
	void FixedUpdate()
	{
		barra.transform.position = new Vector2 (Input.mousePosition.x , 110);
		
	}
}
