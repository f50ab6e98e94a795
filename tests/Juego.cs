using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

// The scripts keep static state, so each run is a new start of the host, as a player would start it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Juego {

	// Starts the host in the scene with that prefs file, types the commands and returns what it printed.
	public static string[] Correr(string prefs, string escena, params string[] comandos) {
		ProcessStartInfo inicio = new ProcessStartInfo("dotnet", new[] { Path.Combine(System.AppContext.BaseDirectory, "Host.dll"), escena }) {
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
		};
		inicio.Environment["PLAYERPREFS_FILE"] = prefs;
		using (Process host = Process.Start(inicio)) {
			host.StandardInput.Write(string.Join("\n", comandos) + "\n");
			host.StandardInput.Close();
			string salida = host.StandardOutput.ReadToEnd();
			host.WaitForExit();
			return salida.Split('\n');
		}
	}

	// A new prefs file holding these lines.
	public static string Prefs(params string[] lineas) {
		string archivo = Path.GetTempFileName();
		File.WriteAllLines(archivo, lineas);
		return archivo;
	}

	public static Dictionary<string, string> Leer(string prefs) {
		return File.ReadAllLines(prefs).Select(l => l.Split(' ')).ToDictionary(p => p[0], p => p[1]);
	}

	// What each `show` printed, its lines from the scene's name on.
	public static List<string[]> Vistas(string[] salida) {
		List<string[]> vistas = new List<string[]>();
		for (int n = 0; n < salida.Length; n++)
			if (salida[n].StartsWith("scene "))
				vistas.Add(salida.Skip(n).TakeWhile((l, i) => i == 0 || !l.StartsWith("scene ")).ToArray());
		return vistas;
	}

	// The line that a show printed of the object.
	public static string De(this string[] vista, string objeto) {
		return vista.First(l => l.StartsWith(objeto + " "));
	}
}
