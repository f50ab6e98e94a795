/*
 * Runs the runner levels and checks star objects and prefs keys. A coin hit hides the coin and
 * reveals one star more, and the win and loss panels show stars from the level's count.
 */
using System.Linq;
using Xunit;

public class EstrellasTests {

	// The objects of that name and number 1..3 that a show printed as shown.
	static int[] Mostradas(string[] vista, string nombre) {
		// Counts only objects whose printed line says "shown"; `De` fails if a name is absent.
		return Enumerable.Range(1, 3).Where(n => vista.De(nombre + n).Contains(" shown ")).ToArray();
	}

	[Fact]
	public void CadaMonedaSumaDiezYMuestraUnaEstrellaMas() {
		string prefs = Juego.Prefs();
		// The fourth hit on `Moneda1` fails because that coin is hidden, so only three coins
		// count.
		string[] salida = Juego.Correr(prefs, "Level1", "frames 1", "show", "hit Moneda1 gaticornio", "frames 1", "show",
			"hit Moneda2 gaticornio", "frames 1", "show", "hit Moneda3 gaticornio", "frames 1", "show", "hit Moneda1 gaticornio",
			"click Menu Level3", "frames 2", "hit Moneda1 gaticornio", "show");
		var vistas = Juego.Vistas(salida);
		Assert.Empty(Mostradas(vistas[0], "Estrella"));
		Assert.Contains("Puntuacion: 10", salida);
		Assert.StartsWith("Moneda1 hidden", vistas[1].De("Moneda1"));
		Assert.Equal(new[] { 1 }, Mostradas(vistas[1], "Estrella"));
		Assert.Equal(new[] { 1 }, Mostradas(vistas[1], "EstrellaFinal"));
		Assert.Equal(new[] { 1, 2 }, Mostradas(vistas[2], "EstrellaFinal"));
		Assert.Equal(new[] { 1, 2, 3 }, Mostradas(vistas[3], "Estrella"));
		Assert.Contains("error: no active object Moneda1", salida);
		// The stars of another level come from its own count alone.
		Assert.Equal(new[] { 1 }, Mostradas(vistas[4], "Estrella"));
		// Three coins of ten each give 30.
		Assert.Equal("30", Juego.Leer(prefs)["monedaPuntuacion"]);
		Assert.Equal("1", Juego.Leer(prefs)["estrellabool3"]);
	}

	[Fact]
	public void EnElNivelDosLasEstrellasSeGuardanAparte() {
		string prefs = Juego.Prefs();
		// Level 2 writes its own keys and leaves the plain star keys unset.
		Juego.Correr(prefs, "Level2", "frames 1", "hit Moneda1 gaticornio", "frames 1");
		Assert.Equal("1", Juego.Leer(prefs)["estrellaboolL21"]);
		Assert.Equal("10", Juego.Leer(prefs)["monedaPuntuacion2"]);
		Assert.DoesNotContain("estrellabool1", Juego.Leer(prefs).Keys);
	}

	[Fact]
	public void LaPantallaFinalDaLasEstrellasDelNivelYAbreLosSiguientes() {
		string prefs = Juego.Prefs();
		var vistas = Juego.Vistas(Juego.Correr(prefs, "Level3", "frames 1", "hit Moneda1 gaticornio", "frames 1",
			"hit Moneda2 gaticornio", "frames 1", "hit Meta gaticornio", "frames 1", "show", "click PanelFinal atras", "frames 1", "show"));
		Assert.Equal(new[] { 2, 3 }, Mostradas(vistas[0], "PanelFinalEstrella"));
		// Of `Nivel2` to `Nivel10`, the test expects those numbered above 4 shown and 2 to 4
		// hidden.
		Assert.All(Enumerable.Range(2, 9), n => Assert.Equal(n > 4, vistas[0].De("Nivel" + n).Contains(" shown ")));
		Assert.Equal("20", Juego.Leer(prefs)["monedaPuntuacion3"]);
		Assert.Equal("scene MenuJuegos", vistas[1][0]);
	}

	[Fact]
	public void SinPuntuacionExactaLaPantallaFinalQuedaComoEstaba() {
		// With no coins, the win panel keeps the state it was built with: all three stars and
		// `Nivel2` shown.
		var vista = Juego.Vistas(Juego.Correr(Juego.Prefs(), "Level3", "frames 1", "hit Meta gaticornio", "frames 1", "show"))[0];
		Assert.Equal(new[] { 1, 2, 3 }, Mostradas(vista, "PanelFinalEstrella"));
		Assert.Contains(" shown ", vista.De("Nivel2"));
	}

	[Fact]
	public void LaPantallaDePerdidaDaLasEstrellasYVuelveAJugar() {
		// Four hits on the monster, then two frames for the loss panel to appear.
		string[] vaciar = Enumerable.Repeat("hit Monstruo gaticornio", 4).Concat(new[] { "frames 2" }).ToArray();
		string[] inicio = new[] { "frames 1", "hit Moneda1 gaticornio", "frames 1" }.Concat(vaciar).ToArray();
		var vistas = Juego.Vistas(Juego.Correr(Juego.Prefs(), "Level1",
			inicio.Concat(new[] { "show", "click PanelPerdido volverajugar", "frames 1", "show", "frames 1" }).Concat(vaciar)
				.Concat(new[] { "click PanelPerdido atras", "frames 1", "show" }).ToArray()));
		// After one coin, the loss panel is expected to show only its third star.
		Assert.Equal(new[] { 3 }, Mostradas(vistas[0], "PanelPerdidoEstrella"));
		Assert.Equal("scene Level1", vistas[1][0]);
		Assert.StartsWith("PanelPerdido hidden", vistas[1].De("PanelPerdido"));
		Assert.Equal("scene MenuJuegos", vistas[2][0]);
	}
}
