using UnityEngine;


/// <summary>
/// The obstacle that crashes the runner: any 2D collision on it sets chocado, which halts the world
/// and shows the crash sprite until PlayerRunner clears it.
/// </summary>
public class Bot : MonoBehaviour {

	public static bool chocado;

	void OnCollisionEnter2D(Collision2D collisionInfo){
		chocado = true;
	}
}
