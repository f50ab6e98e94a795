// The host: plays the Unity engine's part for the scripts in src/. It builds each scene's objects and sets
// their public fields as the scene's Inspector would, runs the frames at a fixed step, calls the scripts'
// messages by name, and takes typed commands from standard input (README.md lists them).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the running scene's objects in `objetos` and the components already woken (`despiertos`)
/// or started (`iniciados`). The scripts reach the host only through the statics in `Input`, `Time`
/// and `Application`, which the host reads and sets between frames.
/// </summary>
public class Host {

	/// <summary>
	/// The fixed step in seconds. It serves as `Time.deltaTime`, as the distance factor for moving
	/// bodies and as the time given to coroutines, so 50 frames make one second and "frames 3000"
	/// makes sixty.
	/// </summary>
	const float Paso = 0.02f;
	/// <summary>
	/// Non-public members are included so that private messages such as `Bot`'s
	/// `OnCollisionEnter2D` are found; static methods are not.
	/// </summary>
	const BindingFlags Mensajes = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
	/// <summary>
	/// Public and `DeclaredOnly`, so a click reaches only a public method declared on the script's
	/// own class, never an inherited one such as `StartCoroutine` or `print`.
	/// </summary>
	const BindingFlags Botones = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;

	/// <summary>
	/// The names `Cargar` accepts: the six named scenes plus `Level1` to `Level10`, and every
	/// `Level` name is built by `Nivel`.
	/// </summary>
	static readonly string[] Escenas = new[] { "Inicio", "InitialScene", "MenuJuegos", "Arkanoid", "Parejas", "Piranya" }
		.Concat(Enumerable.Range(1, 10).Select(n => "Level" + n)).ToArray();

	/// <summary>
	/// Scene order decides the order of every pass. A load removes the objects it does not keep and
	/// appends the new ones, so kept objects run first.
	/// </summary>
	readonly List<GameObject> objetos = new List<GameObject>();
	/// <summary>
	/// Never cleared, so a component kept across a load is not woken or started again.
	/// </summary>
	readonly HashSet<Component> despiertos = new HashSet<Component>();
	readonly HashSet<Component> iniciados = new HashSet<Component>();

	/// <summary>
	/// `deltaTime` is set before the first load, so `Awake` already sees the step. Input is read
	/// until it ends, and only then are the prefs written.
	/// </summary>
	public static void Main(string[] args) {
		Host host = new Host();
		Time.deltaTime = Paso;
		host.Cargar(args.Length > 0 ? args[0] : "Inicio");
		string linea;
		while ((linea = Console.ReadLine()) != null)
			host.Ejecutar(linea);
		// As Unity does on quit.
		PlayerPrefs.Save();
	}

	/// <summary>
	/// The switch key is the first word and the word count, so "frames 2 3" matches no case. A case
	/// whose `when` parse fails, such as "frames x", falls through to the error line.
	/// </summary>
	void Ejecutar(string linea) {
		string[] p = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (p.Length == 0)
			return;
		switch (p[0] + "/" + p.Length) {
		// Zero or a negative count runs no frame.
		case "frames/2" when int.TryParse(p[1], out int frames):
			for (int n = 0; n < frames; n++)
				Frame();
			return;
		// Only x is set; y and z stay 0.
		case "mouse/2" when float.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float x):
			Input.mousePosition = new Vector3(x, 0f, 0f);
			return;
		case "axis/2" when float.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float eje):
			Input.eje = eje;
			return;
		// The button stays held until "release", across any number of frames.
		case "hold/1":
			Input.boton = true;
			return;
		case "release/1":
			Input.boton = false;
			return;
		// `b` is looked up only when `a` exists, so one missing name gives one error line. Each
		// side hears the other at once, `a` first, outside any frame.
		case "hit/3":
			GameObject a = Activo(p[1]);
			GameObject b = a == null ? null : Activo(p[2]);
			if (b != null) {
				Chocar(a, b);
				Chocar(b, a);
			}
			return;
		// The first component with such a method is called with no arguments, at once. A scene
		// change it requests is acted on at the end of the next frame, so tests follow a click
		// with "frames 1".
		case "click/3":
			GameObject boton = Activo(p[1]);
			if (boton == null)
				return;
			Component destino = boton.componentes.FirstOrDefault(c => c.GetType().GetMethod(p[2], Botones) != null);
			if (destino == null)
				Error(p[1] + " has no button for " + p[2]);
			else
				Llamar(destino, p[2], Botones);
			return;
		case "show/1":
			Mostrar();
			return;
		}
		Error("unknown command: " + linea);
	}

	/// <summary>
	/// One frame in this order: wake newly shown objects, `Start`, `FixedUpdate`, move bodies,
	/// `Update`, resume coroutines, drop destroyed objects, then load any requested scene. A
	/// component therefore gets `Start` and its first `Update` in the same frame.
	/// </summary>
	void Frame() {
		Despertar();
		// `Add` is false for a component already started, so `Start` runs once; one not yet woken
		// waits.
		Pasada(c => { if (despiertos.Contains(c) && iniciados.Add(c)) Llamar(c, "Start", Mensajes); });
		Pasada(c => { if (iniciados.Contains(c)) Llamar(c, "FixedUpdate", Mensajes); });
		// Bodies move after `FixedUpdate` by velocity times the step: a velocity of (0, 200) moves
		// 4 units a frame.
		Pasada(c => {
			Rigidbody2D cuerpo = c as Rigidbody2D;
			if (cuerpo != null)
				c.transform.position = new Vector3(c.transform.position.x + cuerpo.velocity.x * Paso,
					c.transform.position.y + cuerpo.velocity.y * Paso, c.transform.position.z);
		});
		Pasada(c => { if (iniciados.Contains(c)) Llamar(c, "Update", Mensajes); });
		// Coroutines resume for every active `MonoBehaviour`, started or not.
		Pasada(c => { if (c is MonoBehaviour) ((MonoBehaviour)c).ResumeCoroutines(Paso); });
		// Destroyed objects stay in the list until here, so later passes of the same frame still
		// reach them.
		objetos.RemoveAll(o => o.destruido);
		if (Application.escenaPedida != null) {
			string escena = Application.escenaPedida;
			Application.escenaPedida = null;
			Cargar(escena);
		}
	}

	// Awake once, when the scene loads or when a hidden object is first shown.
	void Despertar() {
		Pasada(c => { if (despiertos.Add(c)) Llamar(c, "Awake", Mensajes); });
	}

	// Each component of each active object, in the scene's order.
	void Pasada(Action<Component> accion) {
		// Both snapshots let scripts add objects or components during a pass. `activeSelf` is
		// checked for each component, so a script that hides its own object stops that object's
		// later components in the same pass.
		foreach (GameObject o in objetos.ToArray())
			foreach (Component c in o.componentes.ToArray())
				if (o.activeSelf)
					accion(c);
	}

	// A component without the method is skipped; an exception is logged and the host goes on, as in Unity.
	void Llamar(Component c, string metodo, BindingFlags visibles, params object[] argumentos) {
		// Looked up by name alone, and the arguments are passed as given; an empty `params` list
		// calls a parameterless message.
		MethodInfo m = c.GetType().GetMethod(metodo, visibles);
		if (m == null)
			return;
		try {
			m.Invoke(c, argumentos);
		} catch (TargetInvocationException e) {
			// Only the inner exception's message is printed, and the frame goes on with the next
			// component.
			Error(c.GetType().Name + "." + metodo + ": " + e.InnerException.Message);
		}
	}

	void Chocar(GameObject o, GameObject otro) {
		// Every component of the object, started or not, gets its own `Collision2D` naming the
		// other object.
		foreach (Component c in o.componentes.ToArray())
			Llamar(c, "OnCollisionEnter2D", Mensajes, new Collision2D(otro));
	}

	GameObject Activo(string nombre) {
		// A hidden object of that name is passed over; when there is none, the error line is
		// printed and null is returned.
		GameObject o = objetos.FirstOrDefault(x => x.name == nombre && x.activeSelf);
		if (o == null)
			Error("no active object " + nombre);
		return o;
	}

	static void Error(string mensaje) {
		// Errors share standard output with "show", so the tests find them among its lines.
		Console.WriteLine("error: " + mensaje);
	}

	void Mostrar() {
		// A header line with the scene name, then one line per object, hidden ones included, in
		// list order. Component details follow each object line in component order.
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (GameObject o in objetos) {
			string linea = o.name + (o.activeSelf ? " shown " : " hidden ") + Par(o.transform.position);
			foreach (Component c in o.componentes)
				switch (c) {
				case Text t:
					linea += " text=" + t.text;
					break;
				case TextMesh t:
					linea += " text=" + t.text;
					break;
				case Image i:
					linea += " fill=" + Numero(i.fillAmount) + (i.sprite != null ? " sprite=" + i.sprite.name : "");
					break;
				case Rigidbody2D r:
					linea += " velocity=" + Par(r.velocity);
					break;
				case AudioSource s:
					linea += (s.isPlaying ? " playing" : " stopped") + (s.mute ? " muted" : "");
					break;
				}
			Console.WriteLine(linea);
		}
	}

	static string Par(Vector2 v) {
		return "(" + Numero(v.x) + ", " + Numero(v.y) + ")";
	}

	static string Numero(float f) {
		// At most two decimals with trailing zeros dropped and a dot as separator: 24.254 prints
		// "24.25", 1 prints "1", 0.5 prints "0.5".
		return f.ToString("0.##", CultureInfo.InvariantCulture);
	}

	// The scene's object of that name, made if it is not there yet.
	GameObject O(string nombre) {
		// Matches hidden objects too; a new object is appended at the end, so creation order is
		// scene order.
		GameObject o = objetos.FirstOrDefault(x => x.name == nombre);
		if (o == null) {
			o = new GameObject(nombre);
			objetos.Add(o);
		}
		return o;
	}

	// The object's component of that type, added if it has none yet.
	T C<T>(string nombre) where T : Component, new() {
		// `GetComponent` also matches subclasses; both calls to `O` return the same object.
		return O(nombre).GetComponent<T>() ?? O(nombre).AddComponent<T>();
	}

	// Sets the script's fields campo+desde..campo+hasta to the objects objeto+desde..objeto+hasta.
	void Poner(object script, string campo, string objeto, int desde, int hasta) {
		// Both ends are included: ("estrella", "Estrella", 1, 3) sets `estrella1` to `estrella3`
		// to `Estrella1` to `Estrella3`.
		for (int n = desde; n <= hasta; n++)
			script.GetType().GetField(campo + n).SetValue(script, O(objeto + n));
	}

	// Objects kept by DontDestroyOnLoad stay; the others go.
	void Cargar(string escena) {
		// An unknown name leaves the current scene as it was.
		if (!Escenas.Contains(escena)) {
			Error("no scene " + escena);
			return;
		}
		objetos.RemoveAll(o => !o.conservar);
		Application.loadedLevelName = escena;
		// Every scene gets a `Menu` object with `SceneFinal`; the tests' "click Menu ..." commands
		// use it.
		C<SceneFinal>("Menu");
		switch (escena) {
		case "Inicio":
			C<SceneStart>("Jugar");
			VolumeController volumen = C<VolumeController>("Musica");
			volumen.button = C<Button>("Musica");
			volumen.vol_on = new Sprite { name = "vol_on" };
			volumen.vol_off = new Sprite { name = "vol_off" };
			// The music image starts on `vol_on`.
			C<Image>("Musica").sprite = volumen.vol_on;
			C<AudioSource>("Musica");
			break;
		case "MenuJuegos":
			C<Text>("Dinero");
			Money money = C<Money>("Dinero");
			money.textLevel = C<TextMesh>("Nivel");
			money.levelup = O("LevelUp");
			money.barraCarga = C<Image>("Barra").gameObject;
			break;
		case "Arkanoid":
			// The paddle's collider is 100 by 20.
			C<Collider2D>("Player").bounds = new Bounds { size = new Vector3(100f, 20f, 0f) };
			C<Player>("Player").barra = O("Player");
			C<Rigidbody2D>("Ball");
			C<Ball>("Ball");
			// The ten blocks share one score text, one result text, the panel and the ball.
			for (int n = 1; n <= 10; n++) {
				block bloque = C<block>("Block" + n);
				bloque.textPuntuacion = C<Text>("Puntuacion");
				bloque.textResultado = C<Text>("Resultado");
				bloque.panel = O("Panel");
				bloque.ball = O("Ball");
			}
			C<GameOver>("Panel").textPuntuacion = C<Text>("PuntuacionFinal");
			// The panel is hidden, so its components are woken only on the first frame after it is
			// shown.
			O("Panel").SetActive(false);
			break;
		case "InitialScene":
		case "Parejas":
		case "Piranya":
			break;
		default:
			// "Level7" gives 7.
			Nivel(int.Parse(escena.Substring("Level".Length)));
			break;
		}
		// `Awake` runs during the load itself; `Start` waits for the next frame.
		Despertar();
	}

	void Nivel(int id) {
		C<Rigidbody2D>("gaticornio");
		PlayerRunner corredor = C<PlayerRunner>("gaticornio");
		corredor.gaticornio = O("gaticornio");
		corredor.player = O("player");
		corredor.player_saltando = O("player_saltando");
		corredor.player_parado = O("player_parado");
		corredor.player_turbo = O("player_turbo");
		corredor.player_chocado = O("player_chocado");
		C<moverPlatform>("Plataformas").fondo = O("Plataformas");
		C<moverFondo>("Fondo").fondo = O("Fondo");
		C<Bot>("Bot");
		C<Bot2>("Meta").panelFinal = O("PanelFinal");
		// The monster and the life pack both work on the same `Vida` image.
		C<MonstruosAgua>("Monstruo").health = C<Image>("Vida");
		Lifepack pack = C<Lifepack>("Lifepack");
		pack.health = C<Image>("Vida");
		pack.panelFinal = O("PanelPerdido");
		CheckLife vida = C<CheckLife>("Vida");
		vida.barra = O("Vida");
		vida.panel = O("PanelPerdido");
		// Each of the three coins gets the same three stars.
		for (int n = 1; n <= 3; n++)
			Poner(C<moneda>("Moneda" + n), "estrella", "Estrella", 1, 3);
		// Level 2 gets `cuentaEstrellas2`, with star fields only; every other level also gets the
		// final stars.
		if (id == 2) {
			Poner(C<cuentaEstrellas2>("Estrellas"), "estrella", "Estrella", 1, 3);
		} else {
			Poner(C<cuentaEstrellas>("Estrellas"), "estrella", "Estrella", 1, 3);
			// `C` returns the component made just above, so both sets of fields land on one
			// script.
			Poner(C<cuentaEstrellas>("Estrellas"), "estrellafinal", "EstrellaFinal", 1, 3);
		}
		GameOverRun final = C<GameOverRun>("PanelFinal");
		final.id = id;
		Poner(final, "estrella", "PanelFinalEstrella", 1, 3);
		// `Nivel2` to `Nivel10`: nine objects on the win panel.
		Poner(final, "Nivel", "Nivel", 2, 10);
		GameOverRun2 perdido = C<GameOverRun2>("PanelPerdido");
		perdido.id = id;
		Poner(perdido, "estrella", "PanelPerdidoEstrella", 1, 3);
		// Hidden at load, so these get `Awake` only once shown.
		foreach (string oculto in new[] { "PanelFinal", "PanelPerdido", "EstrellaFinal1", "EstrellaFinal2", "EstrellaFinal3" })
			O(oculto).SetActive(false);
	}
}
