// Stand-in for the Unity engine (namespace UnityEngine): only the members that the scripts in src/ call,
// plus what the host in example/ needs to play the engine's part (building scenes, running frames).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destruido;
		internal bool conservar;

		// The host drops the object at the end of the frame; the rest of the calling method still runs.
		public static void Destroy(Object obj) {
			obj.destruido = true;
		}

		// The host keeps the object when a scene loads.
		public static void DontDestroyOnLoad(Object obj) {
			obj.conservar = true;
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> componentes = new List<Component>();
		bool activo = true;

		public GameObject(string name) {
			this.name = name;
		}

		public Transform transform { get; } = new Transform();

		public bool activeSelf { get { return activo; } }

		public void SetActive(bool value) {
			activo = value;
		}

		public T GetComponent<T>() where T : class {
			foreach (Component componente in componentes)
				if (componente is T)
					return componente as T;
			return null;
		}

		public T AddComponent<T>() where T : Component, new() {
			T componente = new T();
			componente.gameObject = this;
			componentes.Add(componente);
			return componente;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : class {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		readonly List<IEnumerator> rutinas = new List<IEnumerator>();

		// Runs the routine to its first yield; the host resumes it each frame.
		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext())
				rutinas.Add(routine);
		}

		// A routine waiting on WaitForSeconds goes on once that much frame time has passed.
		internal void ResumeCoroutines(float deltaTime) {
			foreach (IEnumerator rutina in rutinas.ToArray()) {
				WaitForSeconds espera = rutina.Current as WaitForSeconds;
				if (espera != null && (espera.restante -= deltaTime) > 0f)
					continue;
				if (!rutina.MoveNext())
					rutinas.Remove(rutina);
			}
		}

		public static void print(object message) {
			Debug.Log(message);
		}
	}

	public sealed class WaitForSeconds {
		internal float restante;

		public WaitForSeconds(float seconds) {
			restante = seconds;
		}
	}

	public sealed class Transform {
		public Vector3 position { get; set; }
		public Quaternion localRotation { get; set; }
	}

	public struct Vector2 {
		public float x;
		public float y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 up { get { return new Vector2(0f, 1f); } }
		public static Vector2 right { get { return new Vector2(1f, 0f); } }

		public Vector2 normalized {
			get {
				float largo = (float)Math.Sqrt(x * x + y * y);
				return new Vector2(x / largo, y / largo);
			}
		}

		public static Vector2 operator *(Vector2 a, float d) {
			return new Vector2(a.x * d, a.y * d);
		}

		public static implicit operator Vector2(Vector3 v) {
			return new Vector2(v.x, v.y);
		}

		public static implicit operator Vector3(Vector2 v) {
			return new Vector3(v.x, v.y, 0f);
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion {
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}

	// No gravity and no collision detection: the host moves the object by its velocity each physics step.
	public sealed class Rigidbody2D : Component {
		public Vector2 velocity { get; set; }

		// Mass 1: the velocity grows by the force times the physics step.
		public void AddForce(Vector2 force) {
			velocity = new Vector2(velocity.x + force.x * Time.deltaTime, velocity.y + force.y * Time.deltaTime);
		}
	}

	public struct Bounds {
		public Vector3 size { get; set; }
	}

	public sealed class Collider2D : Component {
		public Bounds bounds { get; set; }
	}

	// What an object is told of the other object in a collision.
	public sealed class Collision2D {
		internal Collision2D(GameObject otro) {
			gameObject = otro;
		}

		public GameObject gameObject { get; }

		public Transform transform { get { return gameObject.transform; } }

		public Collider2D collider { get { return gameObject.GetComponent<Collider2D>(); } }
	}

	// A named blank placeholder for the game's art.
	public sealed class Sprite : Object {
	}

	// Plays no sound: isPlaying and mute are what the host shows.
	public sealed class AudioSource : Component {
		public bool mute { get; set; }
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}
	}

	public sealed class TextMesh : Component {
		public string text { get; set; }
	}

	// What the host was told last.
	public static class Input {
		internal static bool boton;
		internal static float eje;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButton(int button) {
			return button == 0 && boton;
		}

		public static float GetAxis(string axisName) {
			return axisName == "Horizontal" ? eje : 0f;
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public static class Application {
		internal static string escenaPedida;

		public static string loadedLevelName { get; internal set; }

		// The host loads the scene at the end of the frame.
		public static void LoadLevel(string name) {
			escenaPedida = name;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	// Values live in memory; Save writes them to the plain text file that the setting PLAYERPREFS_FILE names
	// (playerprefs.txt in the working folder when it is unset), one key and value a line. The file is read on
	// first use, and afresh when the setting names another one. An absent key reads 0.
	public static class PlayerPrefs {
		static string archivo;
		static Dictionary<string, string> valores;

		static Dictionary<string, string> Valores() {
			string nombre = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";
			if (nombre != archivo) {
				archivo = nombre;
				valores = new Dictionary<string, string>();
				if (File.Exists(archivo))
					foreach (string linea in File.ReadAllLines(archivo)) {
						string[] partes = linea.Split(' ', 2);
						if (partes.Length == 2)
							valores[partes[0]] = partes[1];
					}
			}
			return valores;
		}

		static string Leer(string key) {
			string valor;
			Valores().TryGetValue(key, out valor);
			return valor;
		}

		public static int GetInt(string key) {
			int valor;
			int.TryParse(Leer(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out valor);
			return valor;
		}

		public static float GetFloat(string key) {
			float valor;
			float.TryParse(Leer(key), NumberStyles.Float, CultureInfo.InvariantCulture, out valor);
			return valor;
		}

		public static void SetInt(string key, int value) {
			Valores()[key] = value.ToString(CultureInfo.InvariantCulture);
		}

		public static void SetFloat(string key, float value) {
			Valores()[key] = value.ToString(CultureInfo.InvariantCulture);
		}

		public static void Save() {
			List<string> lineas = new List<string>();
			foreach (KeyValuePair<string, string> valor in Valores())
				lineas.Add(valor.Key + " " + valor.Value);
			File.WriteAllLines(archivo, lineas);
		}
	}
}
