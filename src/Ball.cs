using UnityEngine;

public class Ball : MonoBehaviour {

	/// <summary>
	/// Returns where the ball struck relative to the paddle's centre, scaled by paddle width. For
	/// example, a hit 25 units right of centre on a 100-wide paddle gives 0.25. Values stay within
	/// about -0.5 to 0.5.
	/// </summary>
	float hitFactor(Vector2 ballPos, Vector2 racketPos,
	                float racketWidth) {
		return (ballPos.x - racketPos.x) / racketWidth;
		}

		// Use this for initialization
		void Start () {
		GetComponent<Rigidbody2D>().velocity = Vector2.up * 200;
		}
	
	void OnCollisionEnter2D(Collision2D col) {
		if (col.gameObject.name == "Player") {
			// Only collisions with an object named exactly "Player" redirect the ball. For other
			// hits, the physics bounce is left to decide.
			float x = hitFactor(transform.position,
			                    col.transform.position,
			                    col.collider.bounds.size.x);

	
				// calculate direction, make length=1 via .normalized
			Vector2 dir = new Vector2(x, 1).normalized;

			// set velocity with dir * speed
			GetComponent<Rigidbody2D>().velocity = dir * 100;
		}
	}
}
