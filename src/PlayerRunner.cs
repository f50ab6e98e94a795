/*
 * Drives the player body and chooses which of five sprite objects is shown at its position. Start
 * clears the shared static flags on Bot, moverPlatform and moverFondo. Update picks an object from
 * those flags, mouse input and the airborne flag. FixedUpdate pushes the body sideways and caps
 * its horizontal speed, and any collision clears the airborne flag.
 */
using UnityEngine;

public class PlayerRunner : MonoBehaviour {
	public GameObject gaticornio;

	public GameObject player;
	public GameObject player_saltando;
	public GameObject player_parado;
	public GameObject player_turbo;
	public GameObject player_chocado;

	/// <summary>
	/// Set whenever the mouse is held while running and cleared only by a collision, so the jumping
	/// object stays shown until the body touches something.
	/// </summary>
	private bool volando;

	private float speed=150f;
	private float maxSpeed=3;
	private float jumpPower=1500;

	// Use this for initialization
	void Start () {
		Bot.chocado = false;
		moverPlatform.pausar = false;
		moverPlatform.turbo = false;
		moverFondo.pausar = false;



	}
	
	// Update is called once per frame
	void Update () {

		// The first matching branch wins. Running or jumping needs neither pause nor turbo, and
		// pause takes precedence over turbo.
		if (moverPlatform.pausar == false && moverPlatform.turbo == false) {
			if (Input.GetMouseButton (0)) {
				volando = true;
				// Force is added every frame the button is held, so a longer hold pushes the body
				// higher.
				gaticornio.GetComponent<Rigidbody2D> ().AddForce (Vector2.up * jumpPower);
				player_saltando.SetActive (true);
				player_saltando.transform.position = gaticornio.transform.position;

				player.SetActive (false);
				player_parado.SetActive (false);
				player_turbo.SetActive (false);
				player_chocado.SetActive (false);
			} else {

				
				player_saltando.SetActive (false);
				player.SetActive (true);

				player.transform.position = gaticornio.transform.position;

				player_parado.SetActive (false);
				player_turbo.SetActive (false);
				player_chocado.SetActive (false);

			}
				gaticornio.transform.localRotation = new Quaternion (0, 0, 0, 1);
			} else if (moverPlatform.pausar == true) {

				player_parado.SetActive(true);
				player.SetActive(false);
				player_saltando.SetActive (false);

				player_parado.transform.position = gaticornio.transform.position;
				player_turbo.SetActive (false);
				player_chocado.SetActive (false);

				


		} else if (moverPlatform.turbo == true && Bot.chocado == false) {
			player_parado.SetActive (false);
			player.SetActive (false);
			player_turbo.SetActive (true);
			player_saltando.SetActive (false);

			player_turbo.transform.position = gaticornio.transform.position;
			player_chocado.SetActive (false);



		}


		// Runs after the branches above, so an airborne body shows the jumping object even when
		// paused or in turbo.
		if (volando) {

			player_saltando.SetActive (true);
			player_saltando.transform.position = gaticornio.transform.position;

			player.SetActive (false);
			player_parado.SetActive (false);
			player_turbo.SetActive (false);
			player_chocado.SetActive (false);


		}



		// Checked last, so a crash overrides every earlier choice. Holding the mouse button clears
		// the crash, and the next frame picks again.
		if (Bot.chocado == true) {
			player_parado.SetActive (false);
			player.SetActive (false);
			player_saltando.SetActive (false);

			player_chocado.transform.position = gaticornio.transform.position;
			player_turbo.SetActive (false);
			player_chocado.SetActive (true);
			if (Input.GetMouseButton (0)) {
				Bot.chocado = false;
			}

		}

	
	}
		


	void FixedUpdate(){

		float move = Input.GetAxis("Horizontal");
		gaticornio.GetComponent<Rigidbody2D> ().AddForce (Vector2.right * speed * move);

		// Clamps x velocity to ±3 and keeps y unchanged, e.g. 4.2 becomes 3 and -5 becomes -3.
		if (gaticornio.GetComponent<Rigidbody2D> ().velocity.x > maxSpeed) {
			gaticornio.GetComponent<Rigidbody2D> ().velocity = new Vector2 (maxSpeed, gaticornio.GetComponent<Rigidbody2D> ().velocity.y);
		}

		if (gaticornio.GetComponent<Rigidbody2D> ().velocity.x < -maxSpeed) {
			gaticornio.GetComponent<Rigidbody2D> ().velocity = new Vector2 (-maxSpeed, gaticornio.GetComponent<Rigidbody2D> ().velocity.y);
		}
	}


	void OnCollisionEnter2D(Collision2D collisionInfo){
		
		volando = false;
	}

}
