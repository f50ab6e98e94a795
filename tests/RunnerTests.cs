/*
 * Each test scripts a run of Level1 as command strings passed to Juego.Correr, which returns
 * output lines, and Juego.Vistas splits those lines into one snapshot per "show" command.
 * Assertions then read single objects from a snapshot with De, or player sprites through the
 * Sprites helper. Expected positions match Plataformas moving 30 and Fondo 10 to the left per
 * frame.
 */
using System.Linq;
using Xunit;

public class RunnerTests {

	// The player sprites that a show printed as shown.
	static string[] Sprites(string[] vista) {
		// Keeps lines that begin with "player" and contain " shown ", and returns each one's first
		// space-separated word, so "player_turbo shown (0, 0)" yields "player_turbo".
		return vista.Where(l => l.StartsWith("player") && l.Contains(" shown ")).Select(l => l.Split(' ')[0]).ToArray();
	}

	[Fact]
	public void PulsarVuelaHastaUnChoqueYElEjeEmpujaHastaVelocidadTres() {
		// The five "show" commands give snapshots 0 to 4, taken after the start, the hold, the
		// release, the hit and the axis input.
		var vistas = Juego.Vistas(Juego.Correr(Juego.Prefs(), "Level1", "frames 1", "show", "hold", "frames 5", "show",
			"release", "frames 1", "show", "hit gaticornio Plataformas", "frames 1", "show", "axis 1", "frames 20", "show"));
		Assert.Equal(new[] { "player" }, Sprites(vistas[0]));
		Assert.Equal("player shown (0, 0)", vistas[0].De("player"));
		Assert.Equal(new[] { "player_saltando" }, Sprites(vistas[1]));
		Assert.EndsWith("velocity=(0, 150)", vistas[1].De("gaticornio"));
		Assert.Equal(new[] { "player_saltando" }, Sprites(vistas[2]));
		Assert.Equal(new[] { "player" }, Sprites(vistas[3]));
		// Twenty frames with axis 1 are expected to bring the horizontal velocity to 3, while the
		// vertical 150 stays.
		Assert.EndsWith("velocity=(3, 150)", vistas[4].De("gaticornio"));
	}

	[Fact]
	public void LosBotonesParanAceleranYReanudanElMundo() {
		// Three snapshots are taken: after the stop, after the velocidad click, and after normal
		// plus the Fondo stop.
		var vistas = Juego.Vistas(Juego.Correr(Juego.Prefs(), "Level1", "frames 1", "click Plataformas stop", "frames 1", "show",
			"click Plataformas parado", "click Plataformas velocidad", "frames 1", "show",
			"click Plataformas normal", "click Fondo stop", "frames 1", "show"));
		Assert.Equal("Plataformas shown (-30, 0)", vistas[0].De("Plataformas"));
		Assert.Equal(new[] { "player_parado" }, Sprites(vistas[0]));
		// -70 is 40 past the earlier -30, a larger single-frame step than the usual 30.
		Assert.Equal("Plataformas shown (-70, 0)", vistas[1].De("Plataformas"));
		Assert.Equal(new[] { "player_turbo" }, Sprites(vistas[1]));
		Assert.Equal("Plataformas shown (-100, 0)", vistas[2].De("Plataformas"));
		Assert.Equal("Fondo shown (-30, 0)", vistas[2].De("Fondo"));
	}

	[Fact]
	public void ChocarConElBotParaElMundoHastaUnToque() {
		var vistas = Juego.Vistas(Juego.Correr(Juego.Prefs(), "Level1", "frames 1", "hit Bot gaticornio", "frames 1", "show",
			"hold", "frames 1", "show"));
		// Both layers have moved exactly one frame's distance, 30 and 10.
		Assert.Equal("Plataformas shown (-30, 0)", vistas[0].De("Plataformas"));
		Assert.Equal("Fondo shown (-10, 0)", vistas[0].De("Fondo"));
		Assert.Equal(new[] { "player_chocado" }, Sprites(vistas[0]));
		// After the hold and one more frame, both layers are at two frames' distance.
		Assert.Equal("Plataformas shown (-60, 0)", vistas[1].De("Plataformas"));
		Assert.Equal("Fondo shown (-20, 0)", vistas[1].De("Fondo"));
	}

	[Fact]
	public void EnTurboUnChoqueTambienParaLasPlataformas() {
		var vista = Juego.Vistas(Juego.Correr(Juego.Prefs(), "Level1", "frames 1", "click Plataformas velocidad",
			"hit Bot gaticornio", "frames 1", "show"))[0];
		Assert.Equal("Plataformas shown (-30, 0)", vista.De("Plataformas"));
		Assert.Equal("Fondo shown (-10, 0)", vista.De("Fondo"));
		Assert.Equal(new[] { "player_chocado" }, Sprites(vista));
	}

	[Fact]
	public void LaMetaMuestraElPanelFinalYParaElMundo() {
		var vista = Juego.Vistas(Juego.Correr(Juego.Prefs(), "Level1", "frames 1", "hit Meta gaticornio", "frames 1", "show"))[0];
		Assert.Equal("PanelFinal shown (0, 0)", vista.De("PanelFinal"));
		Assert.Equal("Plataformas shown (-30, 0)", vista.De("Plataformas"));
		Assert.Equal("Fondo shown (-10, 0)", vista.De("Fondo"));
		Assert.Equal(new[] { "player_parado" }, Sprites(vista));
	}

	[Fact]
	public void ElNivelSiguienteAUnaMetaVuelveAMoverElFondo() {
		var vista = Juego.Vistas(Juego.Correr(Juego.Prefs(), "Level1", "frames 1", "hit Meta gaticornio", "click PanelFinal atras",
			"frames 1", "click Menu Level2", "frames 2", "show"))[0];
		Assert.Equal("Fondo shown (-10, 0)", vista.De("Fondo"));
	}

	[Fact]
	public void ElMonstruoQuitaVidaElBotiquinLaDaUnaVezYSinVidaSePierde() {
		// Four Monster hits after the refill take the fill from 1 down to the 0 asserted below,
		// and the repeated Lifepack hit is expected to produce an error line.
		string[] salida = Juego.Correr(Juego.Prefs(), "Level1", "frames 1", "hit Monstruo gaticornio", "show",
			"hit Lifepack gaticornio", "show", "hit Lifepack gaticornio",
			"hit Monstruo gaticornio", "hit Monstruo gaticornio", "hit Monstruo gaticornio", "hit Monstruo gaticornio", "show",
			"frames 1", "frames 1", "show");
		var vistas = Juego.Vistas(salida);
		Assert.Equal("Vida shown (0, 0) fill=0.7", vistas[0].De("Vida"));
		Assert.Equal("Vida shown (0, 0) fill=1", vistas[1].De("Vida"));
		Assert.StartsWith("Lifepack hidden", vistas[1].De("Lifepack"));
		Assert.Contains("error: no active object Lifepack", salida);
		Assert.Equal("Vida shown (0, 0) fill=0", vistas[2].De("Vida"));
		Assert.Equal("PanelPerdido shown (0, 0)", vistas[3].De("PanelPerdido"));
		// -60 rather than -90 means the platforms moved during only one of the two final frames.
		Assert.Equal("Plataformas shown (-60, 0)", vistas[3].De("Plataformas"));
	}
}
