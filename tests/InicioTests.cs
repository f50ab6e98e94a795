/*
 * Runs the start scene and checks where "Jugar" leads, how the music button toggles and is saved,
 * and that bad commands give error lines.
 */
using System.Linq;
using Xunit;

public class InicioTests {

	[Fact]
	public void PrimerArranqueAbreInitialSceneYLosSiguientesMenuJuegos() {
		string prefs = Juego.Prefs();
		// An empty prefs file leads to `InitialScene` and writes the first-run keys; a second run
		// on the same file leads to `MenuJuegos`.
		Assert.Contains("scene InitialScene", Juego.Correr(prefs, "Inicio", "click Jugar Check", "frames 1", "show"));
		Assert.Equal("1", Juego.Leer(prefs)["PlayedBeforeSave"]);
		Assert.Equal("1000", Juego.Leer(prefs)["TapsSave"]);
		Assert.Contains("scene MenuJuegos", Juego.Correr(prefs, "Inicio", "click Jugar Check", "frames 1", "show"));
	}

	[Fact]
	public void CadaPulsacionCambiaLaMusicaYLaGuarda() {
		string prefs = Juego.Prefs();
		// One click turns the sprite to `vol_off` and mutes the source.
		var vistas = Juego.Vistas(Juego.Correr(prefs, "Inicio", "frames 1", "show", "click Musica changeImage", "frames 1", "show"));
		Assert.Equal("Musica shown (0, 0) fill=1 sprite=vol_on stopped", vistas[0].De("Musica"));
		Assert.Equal("Musica shown (0, 0) fill=1 sprite=vol_off stopped muted", vistas[1].De("Musica"));
		Assert.Equal("0", Juego.Leer(prefs)["MusicOn"]);

		// Two clicks leave the music on and playing. The same `Musica` line after the load shows
		// the object is kept across scenes.
		vistas = Juego.Vistas(Juego.Correr(prefs, "Inicio", "click Musica changeImage", "click Musica changeImage", "show", "click Jugar Check", "frames 1", "show"));
		Assert.Equal("Musica shown (0, 0) fill=1 sprite=vol_on playing", vistas[0].De("Musica"));
		Assert.Equal("1", Juego.Leer(prefs)["MusicOn"]);
		Assert.Equal("scene InitialScene", vistas[1][0]);
		Assert.Equal("Musica shown (0, 0) fill=1 sprite=vol_on playing", vistas[1].De("Musica"));

		// A fresh run reading `MusicOn` 1 starts with the music playing.
		Assert.Equal("Musica shown (0, 0) fill=1 sprite=vol_on playing", Juego.Vistas(Juego.Correr(prefs, "Inicio", "show"))[0].De("Musica"));
	}

	[Fact]
	public void UnaOrdenOUnObjetoDesconocidoDaUnaLineaDeError() {
		// Three errors: the unknown command, the missing `Nobody` (so `Jugar` is not looked up),
		// and a method `Jugar` lacks.
		string[] salida = Juego.Correr(Juego.Prefs(), "Inicio", "bogus", "hit Nobody Jugar", "click Jugar Nothing", "show");
		Assert.Equal(3, salida.Count(l => l.StartsWith("error: ")));
		Assert.Contains("scene Inicio", salida);
	}
}
