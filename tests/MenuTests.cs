using System.Linq;
using Xunit;

public class MenuTests {

	/// <summary>
	/// The line logged when an interstitial is shown.
	/// </summary>
	const string Anuncio = "Interstitial shown: YOUR_AD_UNIT_ID";

	[Fact]
	public void ElSegundoCambioSeguidoMuestraUnAnuncioYReiniciaLaCuenta() {
		string prefs = Juego.Prefs();
		// A single change stores a count of 1 and shows no ad.
		string[] salida = Juego.Correr(prefs, "MenuJuegos", "click Menu Arkanoid", "frames 1", "show");
		Assert.Contains("scene Arkanoid", salida);
		Assert.DoesNotContain(Anuncio, salida);
		Assert.Equal("1", Juego.Leer(prefs)["CounterAds"]);

		prefs = Juego.Prefs();
		// The second change in a row shows the ad, the loaded-handler line follows at once, and
		// the count goes back to 0.
		salida = Juego.Correr(prefs, "MenuJuegos", "click Menu Arkanoid", "frames 1", "click Menu MenuJuegos", "frames 1", "show");
		int anuncio = System.Array.IndexOf(salida, Anuncio);
		Assert.Equal("HandleAdLoaded event received.", salida[anuncio + 1]);
		Assert.Contains("scene MenuJuegos", salida.Skip(anuncio));
		Assert.Equal("0", Juego.Leer(prefs)["CounterAds"]);
	}

	[Fact]
	public void InitialSceneReiniciaLaCuentaDeAnuncios() {
		// `InitialScene` between changes resets the count, so `Parejas` afterwards brings no ad.
		string[] salida = Juego.Correr(Juego.Prefs(), "MenuJuegos", "frames 1", "click Menu Arkanoid", "frames 1",
			"click Menu InitialScene", "frames 1", "click Menu Parejas", "frames 1", "show");
		Assert.Contains("scene Parejas", salida);
		Assert.DoesNotContain(Anuncio, salida);
		salida = Juego.Correr(Juego.Prefs(), "Parejas", "frames 1", "click Menu Parejas", "frames 1", "click Menu Piranya", "frames 1", "show");
		Assert.Contains(Anuncio, salida);
		Assert.Contains("scene Piranya", salida);
	}

	[Fact]
	public void UnJugadorNuevoEmpiezaCon500YGanaCincoPorMinuto() {
		string prefs = Juego.Prefs();
		// 3000 frames of 0.02 seconds make sixty seconds, so 504 or 505 is expected.
		var vistas = Juego.Vistas(Juego.Correr(prefs, "MenuJuegos", "frames 1", "show", "frames 3000", "show"));
		Assert.Equal("Dinero shown (0, 0) text=500", vistas[0].De("Dinero"));
		Assert.Equal("Nivel shown (0, 0) text=1", vistas[0].De("Nivel"));
		Assert.Equal("Barra shown (0, 0) fill=0", vistas[0].De("Barra"));
		Assert.Matches("text=50[45]$", vistas[1].De("Dinero"));
		// Exactly these four keys are written.
		Assert.Equal(new[] { "AuxLevel", "LevelAmount", "SavedLevel", "SavedMoney" }, Juego.Leer(prefs).Keys.OrderBy(k => k));
	}

	[Fact]
	public void ElDineroYElNivelGuardadosSeConservan() {
		// The expected fill of 0.5 equals `LevelAmount` 75 over `AuxLevel` 150.
		var vista = Juego.Vistas(Juego.Correr(Juego.Prefs("SavedMoney 700", "SavedLevel 3", "AuxLevel 150", "LevelAmount 75"), "MenuJuegos", "frames 1", "show"))[0];
		Assert.Equal("Dinero shown (0, 0) text=700", vista.De("Dinero"));
		Assert.Equal("Nivel shown (0, 0) text=3", vista.De("Nivel"));
		Assert.Equal("Barra shown (0, 0) fill=0.5", vista.De("Barra"));
	}

	[Fact]
	public void AlUmbralSubeElNivelConBonoYElAvisoDuraDosSegundos() {
		// `LevelAmount` 100 raises the level to 2 with a 25 bonus (500 to 525), and `AuxLevel`
		// becomes 125. The hundred more frames pass two seconds and hide `LevelUp`.
		string prefs = Juego.Prefs("LevelAmount 100");
		var vistas = Juego.Vistas(Juego.Correr(prefs, "MenuJuegos", "frames 2", "show", "frames 100", "show"));
		Assert.Equal("Nivel shown (0, 0) text=2", vistas[0].De("Nivel"));
		Assert.Equal("LevelUp shown (0, 0)", vistas[0].De("LevelUp"));
		Assert.Equal("Dinero shown (0, 0) text=525", vistas[0].De("Dinero"));
		Assert.Equal("LevelUp hidden (0, 0)", vistas[1].De("LevelUp"));
		Assert.Equal("125", Juego.Leer(prefs)["AuxLevel"]);
		Assert.Equal("2", Juego.Leer(prefs)["SavedLevel"]);
	}
}
