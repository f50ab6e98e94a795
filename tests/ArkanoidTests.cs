/*
 * Runs the host through the Arkanoid scene, one process per run with a fresh prefs file, and
 * checks the object lines printed by "show" and the values left in the prefs file.
 */
using System.Globalization;
using System.Linq;
using Xunit;

public class ArkanoidTests {

	[Fact]
	public void LaPalaSigueAlRatonYDesviaLaBolaSegunDondeGolpea() {
		// After "mouse -25" and a hit, the expected velocity (24.25, 97.01) has length about 100,
		// while the launch velocity is (0, 200).
		var vistas = Juego.Vistas(Juego.Correr(Juego.Prefs(), "Arkanoid", "frames 1", "show", "mouse 300", "frames 1", "show",
			"mouse -25", "frames 1", "hit Ball Player", "show"));
		Assert.EndsWith("velocity=(0, 200)", vistas[0].De("Ball"));
		Assert.Equal("Player shown (300, 110)", vistas[1].De("Player"));
		Assert.Equal("Ball shown (0, 12) velocity=(24.25, 97.01)", vistas[2].De("Ball"));
	}

	[Fact]
	public void CadaBloqueGolpeadoSeVaCuentaYGuardaElDinero() {
		string prefs = Juego.Prefs();
		// The block is hit before the second show, so it is gone there. The final hit then finds
		// no active `Block1`, and its error is the last output line.
		string[] salida = Juego.Correr(prefs, "MenuJuegos", "frames 1", "click Menu Arkanoid", "frames 2",
			"hit Ball Block1", "show", "frames 1", "show", "hit Block1 Ball");
		var vistas = Juego.Vistas(salida);
		Assert.EndsWith("velocity=(0, 200)", vistas[0].De("Ball"));
		Assert.Equal("Puntuacion shown (0, 0) text=1", vistas[0].De("Puntuacion"));
		Assert.DoesNotContain(vistas[1], l => l.StartsWith("Block1 "));
		Assert.Equal("error: no active object Block1", salida.Last(l => l != ""));
		float dinero = float.Parse(Juego.Leer(prefs)["SavedMoney"], CultureInfo.InvariantCulture);
		// A range from 501 allows for the money earned over the few 0.02-second frames run here.
		Assert.InRange(dinero, 501f, 501.01f);
	}

	[Fact]
	public void AlDecimoBloqueSeMuestraElResultadoYSePuedeVolver() {
		// Each block is hit with the ball; all ten are needed before the result shows.
		string[] golpes = Enumerable.Range(1, 10).Select(n => "hit Block" + n + " Ball").ToArray();
		var vistas = Juego.Vistas(Juego.Correr(Juego.Prefs(), "Arkanoid",
			new[] { "frames 1" }.Concat(golpes).Concat(new[] { "show", "frames 1", "show", "click Panel volverajuar", "frames 1", "show" }).ToArray()));
		Assert.Equal("Resultado shown (0, 0) text=10/10", vistas[0].De("Resultado"));
		Assert.Equal("Panel shown (0, 0)", vistas[0].De("Panel"));
		Assert.StartsWith("Ball hidden", vistas[0].De("Ball"));
		Assert.Equal("PuntuacionFinal shown (0, 0) text=10", vistas[1].De("PuntuacionFinal"));
		Assert.Equal("scene Level1", vistas[2][0]);

		// Same ten hits, then "atras" instead of replaying.
		vistas = Juego.Vistas(Juego.Correr(Juego.Prefs(), "Arkanoid",
			new[] { "frames 1" }.Concat(golpes).Concat(new[] { "click Panel atras", "frames 1", "show" }).ToArray()));
		Assert.Equal("scene MenuJuegos", vistas[0][0]);
	}
}
