/*
 * Exercises the page, panel, sticker-album and marker components through simulated tracking
 * reports, clicks, trigger messages and time steps, then checks object activity, playing sounds
 * and album numbers. Objects come from the base-class helpers (Pagina, Panel, Album, Marcador,
 * Objeto, Clip). Time advances only through Host.Frame and Host.Run. Sonando lists the clips heard
 * at the moment of each assertion. A page's stages follow the page's tracking state, and several
 * markers and scene objects write their sticker number into the shared album.
 */
using UnityEngine;
using Vuforia;
using Xunit;

public class PagesTests : Escena
{
	[Fact]
	public void J1_PageTrackingWithStages()
	{
		// The page gets a narration clip built with 2 as its second argument, and the later
		// 2.1-second run is timed against that value.
		setActive2 pagina = Pagina(Clip("narracion", 2));
		pagina.uno = Objeto("uno", pagina.gameObject, false);
		pagina.anim1 = pagina.gameObject.AddComponent<Animation>();
		Control123 panel = Panel();
		Reporta(pagina, TrackableBehaviour.Status.TRACKED);
		Assert.True(pagina.primera.activeSelf && pagina.uno.activeSelf && panel.gameObject.activeSelf);
		Assert.True(pagina.primera.GetComponent<Renderer>().enabled && pagina.primera.GetComponent<Collider>().enabled);
		Assert.True(pagina.anim1.isPlaying);
		Assert.Same(pagina.gameObject, panel.currentGOPage);
		Assert.True(panel.unoSel.activeSelf);
		Assert.Equal(new[] { "narracion" }, Sonando());
		// Running 2.1 seconds in 0.1 steps goes just past the clip's 2, so the page is expected to
		// have moved from its first to its second stage, with the panel highlight following.
		Host.Run(2.1f, 0.1f);
		Assert.True(pagina.segunda.activeSelf && panel.dosSel.activeSelf);
		Assert.False(pagina.primera.activeSelf);

		// Losing the page must undo everything tracking turned on: the stages, the extra object,
		// the panel, the renderers and the animation.
		Reporta(pagina, TrackableBehaviour.Status.NOT_FOUND);
		Assert.False(pagina.segunda.activeSelf || pagina.uno.activeSelf || panel.gameObject.activeSelf);
		Assert.False(pagina.primera.GetComponent<Renderer>().enabled || pagina.anim1.isPlaying);
	}

	[Fact]
	public void J1_LostPageCancelsPendingStage2()
	{
		setActive2 pagina = Pagina(Clip("narracion", 2));
		Reporta(pagina, TrackableBehaviour.Status.DETECTED);
		// Detection starts the same 2-unit timer, but the page is lost after only 1 second.
		Host.Run(1, 0.1f);
		Reporta(pagina, TrackableBehaviour.Status.UNKNOWN);
		// Another 2 seconds would have passed the original deadline, so a stage still at 1 shows
		// that losing the page dropped the pending switch instead of only delaying it.
		Host.Run(2, 0.1f);
		Assert.Equal(1, pagina.getActual());
		Assert.False(pagina.segunda.activeSelf);
	}

	[Fact]
	public void J2_StagePanel()
	{
		// Created before the page, yet the panel is expected to list it at index 3 with the page
		// at index 0.
		GameObject page10 = Objeto("10");
		setActive2 pagina = Pagina();
		Control123 panel = Panel();
		Assert.Same(pagina.gameObject, panel.pagina[0]);
		Assert.Same(page10, panel.pagina[3]);
		panel.gameObject.SendMessage("setPageActiveGO", 4);
		// selecionado changes both the page stage and the panel highlight, keeping exactly one
		// highlight active.
		panel.selecionado(2);
		Assert.True(pagina.segunda.activeSelf && panel.dosSel.activeSelf);
		Assert.False(panel.unoSel.activeSelf || panel.tresSel.activeSelf);
		// selecionadoSafe moves only the highlight, so the page stays on its second stage and the
		// third stays hidden.
		panel.selecionadoSafe(3);
		Assert.True(panel.tresSel.activeSelf && pagina.segunda.activeSelf);
		Assert.False(panel.dosSel.activeSelf || pagina.tercera.activeSelf);

		// activar(n) marks the stages up to n as available: 3 shows both markers, 2 only the
		// second, and 1 neither.
		panel.activar(3);
		Assert.True(panel.dosAct.activeSelf && panel.tresAct.activeSelf);
		panel.activar(2);
		Assert.True(panel.dosAct.activeSelf && !panel.tresAct.activeSelf);
		panel.activar(1);
		Assert.False(panel.dosAct.activeSelf || panel.tresAct.activeSelf);
	}

	[Fact]
	public void J3_PageButtons()
	{
		setActive2 pagina = Pagina();
		Reporta(pagina, TrackableBehaviour.Status.TRACKED);
		GameObject botones = Objeto("botones");
		botones.AddComponent<AudioSource>().clip = Clip("instrucciones", 3);
		botonPanelSetActual boton = botones.AddComponent<botonPanelSetActual>();
		boton.pagina = pagina.gameObject;
		AudioSource otra = Objeto("otra").AddComponent<AudioSource>();
		otra.clip = Clip("otra", 5);
		GameObject play = Objeto("play");

		// Another source plays first so the test can show that clicking silences all audio, not
		// only the buttons' own clip.
		otra.Play();
		boton.clickDesaparecer(play);
		Assert.False(play.activeSelf);
		Assert.True(pagina.segunda.activeSelf && !pagina.primera.activeSelf);
		Assert.Empty(Sonando());
		// restart reverses the click, bringing back the play object and the first stage.
		boton.restart();
		Assert.True(play.activeSelf && pagina.primera.activeSelf && !pagina.segunda.activeSelf);

		otra.Play();
		// The instructions clip must replace the other source rather than play alongside it.
		boton.sonarInstr();
		Assert.Equal(new[] { "instrucciones" }, Sonando());
		// sonarFin jumps the page to its third stage and hides the object that holds the buttons.
		boton.sonarFin();
		Assert.True(pagina.tercera.activeSelf);
		Assert.False(botones.activeSelf);
	}

	[Fact]
	public void J4_StickerAlbum()
	{
		eltiquetas album = Album();
		// Stickers 1 to 9 are shown, so allDone stays false until the tenth arrives.
		for (int i = 1; i < 10; i++)
			album.show(i);
		Assert.True(Pegatina(album, 3).activeSelf);
		Assert.False(album.allDone());
		album.show(10);
		Assert.True(album.allDone());

		AudioSource narracion = Objeto("narracion").AddComponent<AudioSource>();
		narracion.clip = Clip("narracion", 5);
		// Narration is playing so the test can show that the great banner stops it.
		narracion.Play();
		album.turnGreatOn(4);
		album.setNumeroActual(4);
		GameObject great = album.im1.transform.parent.gameObject;
		Assert.False(great.activeSelf);
		// The banner appears only after a frame, not on the calls themselves, and then exactly one
		// of the four images is shown.
		Host.Frame(0.1f);
		Assert.True(great.activeSelf);
		Assert.Empty(Sonando());
		Assert.Single(new[] { album.im1, album.im2, album.im3, album.im4 }, im => im.activeSelf);
		// 11 lies outside the ten stickers, and after a frame it hides the banner.
		album.setNumeroActual(11);
		Host.Frame(0.1f);
		Assert.False(great.activeSelf);

		// Hiding every sticker leaves allDone true, so allDone must depend on stickers having been
		// shown, not on current visibility.
		album.hideall(0);
		for (int i = 1; i <= 10; i++)
			Assert.False(Pegatina(album, i).activeSelf);
		Assert.True(album.allDone());
	}

	[Fact]
	public void J5_MarkersReportToTheAlbum()
	{
		eltiquetas album = Album();
		Aparecer aparecer = Marcador<Aparecer>("aparecer");
		aparecer.objeto = Objeto("objeto", null, false);
		aparecer.sound = Clip("hola", 2);
		// One frame runs before the first tracking report, as in the other marker tests.
		Host.Frame(0.1f);
		// Extended tracking counts as found: the marker becomes visible, shows its object, plays
		// its clip and sets the album number to 7.
		Reporta(aparecer, TrackableBehaviour.Status.EXTENDED_TRACKED);
		Assert.True(Visible(aparecer) && aparecer.objeto.activeSelf);
		Assert.Equal(7, album.numero);
		Assert.Equal(new[] { "hola" }, Sonando());
		// On loss the album number drops to 11, the value that J4 shows hides the banner, and the
		// clip stops.
		Reporta(aparecer, TrackableBehaviour.Status.NOT_FOUND);
		Assert.False(Visible(aparecer));
		Assert.Equal(11, album.numero);
		Assert.Empty(Sonando());
		aparecer.objeto.SetActive(false);
		// With its flag cleared, a new tracking report no longer reactivates the object.
		aparecer.gameObject.SendMessage("flagOff");
		Reporta(aparecer, TrackableBehaviour.Status.TRACKED);
		Assert.False(aparecer.objeto.activeSelf);

		apareceNSWE nswe = Marcador<apareceNSWE>("nswe");
		nswe.GUI = Objeto("GUI", null, false);
		// This marker reports its numeroLista of 5 to the album, while the graja marker reports 3;
		// both return the album to 11 when lost.
		nswe.numeroLista = 5;
		grajaTarget graja = Marcador<grajaTarget>("graja");
		Host.Frame(0.1f);
		Reporta(nswe, TrackableBehaviour.Status.TRACKED);
		Assert.True(Visible(nswe) && nswe.GUI.activeSelf);
		Assert.Equal(5, album.numero);
		Reporta(nswe, TrackableBehaviour.Status.NOT_FOUND);
		Assert.False(Visible(nswe) || nswe.GUI.activeSelf);
		Reporta(graja, TrackableBehaviour.Status.TRACKED);
		Assert.Equal(3, album.numero);
		Reporta(graja, TrackableBehaviour.Status.NOT_FOUND);
		Assert.Equal(11, album.numero);
	}

	[Fact]
	public void J6_FiveMarkersAtOnce()
	{
		todasPuntas puntas = Objeto("puntas").AddComponent<todasPuntas>();
		puntas.texto = puntas.gameObject.AddComponent<TextMesh>();
		countMSGR[] marcadores = new countMSGR[5];
		for (int i = 0; i < 5; i++)
		{
			marcadores[i] = Marcador<countMSGR>("punta" + i);
			marcadores[i].numero = i;
		}
		Host.Frame(0.1f);
		for (int i = 0; i < 4; i++)
			Reporta(marcadores[i], TrackableBehaviour.Status.TRACKED);
		// Four markers tracked and one lost gives the count "pr: 4" after a frame, which is not
		// enough for verificar.
		Reporta(marcadores[4], TrackableBehaviour.Status.NOT_FOUND);
		Host.Frame(0.1f);
		Assert.Equal("pr: 4", puntas.texto.text);
		Assert.False(puntas.verificar());
		// Detection counts as found, so the count reaches 5 and verificar passes.
		Reporta(marcadores[4], TrackableBehaviour.Status.DETECTED);
		Host.Frame(0.1f);
		Assert.Equal("pr: 5", puntas.texto.text);
		Assert.True(puntas.verificar());
		// An UNDEFINED status fails verificar at once, without waiting for a frame.
		Reporta(marcadores[2], TrackableBehaviour.Status.UNDEFINED);
		Assert.False(puntas.verificar());
	}

	[Fact]
	public void J7_PageInViewAlienHoldsTheLeaf()
	{
		GameObject alien = Objeto("alien");
		Animator animator = alien.AddComponent<Animator>();
		alienanimator anima = alien.AddComponent<alienanimator>();
		hojatrajet hoja = Marcador<hojatrajet>("hoja");
		hoja.moveranim = alien;
		Host.Frame(0.1f);
		Reporta(hoja, TrackableBehaviour.Status.TRACKED);
		// The leaf's tracking reaches the animator's hojaBool only after a frame.
		Host.Frame(0.1f);
		Assert.True(animator.GetBool("hojaBool"));
		Reporta(hoja, TrackableBehaviour.Status.NOT_FOUND);
		// Loss clears the component flag immediately, while the animator parameter follows on the
		// next frame.
		Assert.False(anima.hojabool);
		Host.Frame(0.1f);
		Assert.False(animator.GetBool("hojaBool"));
	}

	[Fact]
	public void J8_StickersWonInTheScene()
	{
		eltiquetas album = Album();
		AudioSource narracion = Objeto("narracion").AddComponent<AudioSource>();
		narracion.clip = Clip("narracion", 5);
		narracion.Play();
		redfork tenedor = Objeto("tenedor").AddComponent<redfork>();
		tenedor.numeroLista = 6;
		tenedor.sound = Clip("tenedor", 1);
		tenedor.animacion = Objeto("animacion");
		Animation baile = tenedor.animacion.AddComponent<Animation>();
		// A click on the fork shows sticker 6, its numeroLista, starts the dance and replaces the
		// narration with the fork's own clip.
		tenedor.gameObject.SendMessage("OnMouseDown");
		Assert.True(Pegatina(album, 6).activeSelf && baile.isPlaying);
		Assert.Equal(new[] { "tenedor" }, Sonando());

		GameObject casa = Objeto("casa");
		Animation abre = casa.AddComponent<Animation>();
		casafound casafound = casa.AddComponent<casafound>();
		casafound.GUIHide = Objeto("GUIHide");
		// Any collider entering the house shows sticker 2, opens it and shows GUIHide, which is
		// hidden again one frame later.
		casa.SendMessage("OnTriggerEnter", Objeto("alien").AddComponent<Collider>());
		Assert.True(Pegatina(album, 2).activeSelf && abre.isPlaying && casafound.GUIHide.activeSelf);
		Host.Frame(0.1f);
		Assert.False(casafound.GUIHide.activeSelf);

		finfuego fuego = Objeto("fuego").AddComponent<finfuego>();
		fuego.emisorpart = Objeto("particulas");
		fuego.propulsorReal = Objeto("propulsor");
		fuego.propulsorReal.AddComponent<Renderer>();
		fuego.materialNuevo = new Material();
		fuego.sound = Clip("apagado", 1);
		// The propulsor's own collider puts out the fire: the particles turn off, the new material
		// replaces the old one, and sticker 10 is shown.
		fuego.gameObject.SendMessage("OnTriggerEnter", fuego.propulsorReal.AddComponent<Collider>());
		Assert.False(fuego.emisorpart.activeSelf);
		Assert.Same(fuego.materialNuevo, fuego.propulsorReal.GetComponent<Renderer>().material);
		Assert.Contains("apagado", Sonando());
		Assert.True(album.isActive(10) && Pegatina(album, 10).activeSelf);

		// prende activates the given sticker directly.
		Objeto("ref").AddComponent<referencer>().prende(8);
		Assert.True(album.isActive(8));
	}

	[Fact]
	public void J8_FastCarCarriedUntilItLeaves()
	{
		eltiquetas album = Album();
		GameObject alien = Objeto("alien");
		alien.AddComponent<Animator>();
		alienanimator anima = alien.AddComponent<alienanimator>();
		GameObject car = Objeto("carro");
		// The car starts away from the origin, and the test then checks the alien's rotation
		// rather than its position.
		car.transform.position = new Vector3(3, 0, 0);
		fastcar carro = car.AddComponent<fastcar>();
		carro.Alien = alien;
		carro.animator = anima;
		carro.Anim = Objeto("animCarro");
		Animation corre = carro.Anim.AddComponent<Animation>();
		carro.sound = Clip("motor", 1);
		carro.voz = Clip("voz", 1);
		finCarro fin = Objeto("fin").AddComponent<finCarro>();
		fin.fastCar = car;
		Host.Frame(0.1f);

		// The click shows sticker 5, starts the run animation and plays only the motor clip.
		car.SendMessage("OnMouseDown");
		Assert.True(Pegatina(album, 5).activeSelf && corre.isPlaying);
		Assert.Equal(new[] { "motor" }, Sonando());
		// After a frame the alien carries the car: cargaBool is set and the alien turns to 90
		// degrees about the vertical axis.
		Host.Frame(0.1f);
		Assert.True(alien.GetComponent<Animator>().GetBool("cargaBool"));
		Assert.True(alien.transform.rotation == Quaternion.Euler(0, 90, 0));
		// After 2 seconds the voice clip is heard, and Contains allows other clips to still be
		// listed.
		Host.Run(2, 0.1f);
		Assert.Contains("voz", Sonando());

		// The car leaving the end trigger deactivates the car and ends the alien's carrying state.
		fin.gameObject.SendMessage("OnTriggerExit", car.AddComponent<Collider>());
		Assert.False(car.activeSelf || anima.cargabool);
	}

	[Fact]
	public void J9_Photo()
	{
		eltiquetas album = Album();
		foto foto = album.gameObject.AddComponent<foto>();
		GameObject fotosound = Objeto("fotosound");
		fotosound.AddComponent<AudioSource>().clip = Clip("clic", 1);
		foto.target = Objeto("target");
		foto.target.AddComponent<Renderer>().material.mainTexture = new Texture2D(1, 1);
		foto.imagenRevelada = Objeto("revelada", null, false);
		foto.wholeGUI1 = Objeto("wholeGUI1");
		foto.loadingGUI1 = Objeto("loading", null, false);
		foto.takePictureGUI = Objeto("controles");
		foto.camara = Objeto("camara");
		foto.targetMarker = Marcador<Aparecer>("marcador").gameObject;
		Host.Frame(0.1f);

		// Taking a photo hides the controls at once and plays the click.
		foto.tomarFoto();
		Assert.False(foto.takePictureGUI.activeSelf);
		Assert.Equal(new[] { "clic" }, Sonando());
		// At half a second the loading screen is up.
		Host.Run(0.5f, 0.1f);
		Assert.True(foto.loadingGUI1.activeSelf);
		// At 4 seconds in total the target's texture has been replaced by a capture the size of
		// the screen, and the result is shown with the controls back.
		Host.Run(3.5f, 0.1f);
		Texture textura = foto.target.GetComponent<Renderer>().material.mainTexture;
		Assert.Equal(Screen.width, textura.width);
		Assert.Equal(Screen.height, textura.height);
		Assert.True(foto.imagenRevelada.activeSelf && foto.takePictureGUI.activeSelf);
		Assert.False(foto.loadingGUI1.activeSelf);

		// Accepting the photo closes the photo screen, shows sticker 7, turns the camera back on
		// and clears the marker's flag.
		foto.okPhoto();
		Assert.False(foto.wholeGUI1.activeSelf);
		Assert.True(album.isActive(7) && foto.camara.activeSelf);
		Assert.False(foto.targetMarker.GetComponent<Aparecer>().flag);
		foto.cancelPhoto();
		Assert.False(foto.imagenRevelada.activeSelf);
	}
}
