using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Vuforia;
using Xunit;

public class CharactersTests : Escena
{
	/// <summary>
	/// The Animator is attached before alienanimator, so the alien's own Animator is already there
	/// when the script is added. Tests read the parameters back from that same Animator.
	/// </summary>
	static alienanimator Alien()
	{
		GameObject alien = Objeto("alien");
		alien.AddComponent<Animator>();
		return alien.AddComponent<alienanimator>();
	}

	/// <summary>
	/// The object and its clip share one name, so Sonando reports the source under that name. The
	/// clip lasts the given seconds, and the source is returned idle until a test calls Play.
	/// </summary>
	static AudioSource Sonido(string name, float seconds)
	{
		AudioSource fuente = Objeto(name).AddComponent<AudioSource>();
		fuente.clip = Clip(name, seconds);
		return fuente;
	}

	[Fact]
	public void J16_Alien()
	{
		Objeto("listener").tag = "listen";
		alienanimator alien = Alien();
		Animator anim = alien.GetComponent<Animator>();
		wrongscript malo = Objeto("malo").AddComponent<wrongscript>();
		// malo sits at x = 5 while mira stays at the origin, so facing malo means facing +x, which
		// is Euler(0, 90, 0).
		malo.transform.position = new Vector3(5, 0, 0);
		malo.Alien = alien.gameObject;
		malo.sound = Clip("error", 1);
		wrongWithNoRotation otro = Objeto("otro").AddComponent<wrongWithNoRotation>();
		otro.Alien = alien.gameObject;
		otro.sound = Clip("error2", 1);
		looker mira = Objeto("mira").AddComponent<looker>();
		mira.verA = malo.gameObject;
		Host.Frame(0.02f);
		// The click, the carry flag, walking and the jump are all set before one frame. The checks
		// then expect each parameter set, speed 1 from walking, and jumpBool turned back to false.
		alien.gameObject.SendMessage("OnMouseDown");
		alien.cargabool = true;
		alien.camina(true);
		alien.jumpBool = true;
		Host.Frame(0.02f);
		Assert.True(anim.GetBool("saluda") && anim.GetBool("cargaBool") && anim.GetBool("jumpTrg"));
		Assert.Equal(1f, anim.GetFloat("speed"));
		Assert.False(alien.jumpBool);
		Assert.True(mira.transform.rotation == Quaternion.Euler(0, 90, 0));

		// A five-second narration is playing when malo is clicked. Afterwards only error is
		// expected to sound, so the wrong click stops the narration.
		Sonido("narracion", 5).Play();
		malo.gameObject.SendMessage("OnMouseDown");
		Assert.True(anim.GetBool("incorrectoTrg"));
		Assert.Equal(new[] { "error" }, Sonando());
		// One frame is not enough for the alien to face malo; after a further second in 0.02 steps
		// it faces +x.
		Host.Frame(0.02f);
		Assert.False(alien.transform.rotation == Quaternion.Euler(0, 90, 0));
		Host.Run(1, 0.02f);
		Assert.True(alien.transform.rotation == Quaternion.Euler(0, 90, 0));

		// Unlike narracion, a playing clip named Except is expected to keep going alongside
		// error2.
		Sonido("Except", 5).Play();
		otro.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(new[] { "Except", "error2" }, Sonando());

		// startAnim and end set finTrg and rebot in opposite ways.
		playAlow alow = Objeto("alow").AddComponent<playAlow>();
		alow.anim = anim;
		alow.startAnim();
		Assert.True(anim.GetBool("finTrg") && !anim.GetBool("rebot"));
		alow.end();
		Assert.True(!anim.GetBool("finTrg") && anim.GetBool("rebot"));
	}

	[Fact]
	public void J17_CompassWalk()
	{
		Objeto("listener").tag = "listen";
		moverBig mover = Objeto("mover").AddComponent<moverBig>();
		mover.anima = Alien();
		Host.Frame(0.1f);
		mover.norte();
		// norte is expected to bring z to 0.6 over the 0.2-second run and set the alien's speed
		// parameter to 1.
		Host.Run(0.2f, 0.1f);
		Assert.Equal(0.6f, mover.transform.position.z, 4);
		Assert.Equal(1f, mover.anima.GetComponent<Animator>().GetFloat("speed"));
		// One frame each of east, south and west, then para: together they leave x at 0 and z at
		// 0.3, with the walking speed back at 0.
		mover.este();
		Host.Frame(0.1f);
		mover.sur();
		Host.Frame(0.1f);
		mover.oeste();
		Host.Frame(0.1f);
		mover.para();
		Host.Run(0.2f, 0.1f);
		Assert.Equal(0f, mover.transform.position.x, 4);
		Assert.Equal(0.3f, mover.transform.position.z, 4);
		Assert.Equal(0f, mover.anima.GetComponent<Animator>().GetFloat("speed"));
		paraCardinal borde = Objeto("borde").AddComponent<paraCardinal>();
		borde.mover = mover;
		// Both trigger messages pass mover's own Collider as the other object; stay sets colided
		// and exit clears it.
		borde.gameObject.SendMessage("OnTriggerStay", mover.gameObject.AddComponent<Collider>());
		Assert.True(mover.colided);
		borde.gameObject.SendMessage("OnTriggerExit", mover.GetComponent<Collider>());
		Assert.False(mover.colided);

		movecontrol control = Objeto("control").AddComponent<movecontrol>();
		// N lies 10 along +z and E 10 along +x, so turning right toward E ends at a yaw of 90
		// degrees.
		control.norte = Objeto("N");
		control.norte.transform.position = new Vector3(0, 0, 10);
		control.este = Objeto("E");
		control.este.transform.position = new Vector3(10, 0, 0);
		control.estes = Clip("este", 2);
		Host.Frame(0.1f);
		Sonido("narracion", 5).Play();
		control.derecha();
		// derecha is expected to stop the narration and play only este.
		Assert.Equal(new[] { "este" }, Sonando());
		// The two-second run matches the length of the este clip.
		Host.Run(2, 0.1f);
		Assert.True(control.transform.rotation == Quaternion.Euler(0, 90, 0));
	}

	[Fact]
	public void J18_WanderingAnimals()
	{
		moveAnimal uno = Objeto("uno").AddComponent<moveAnimal>();
		moveAnimal dos = Objeto("dos").AddComponent<moveAnimal>();
		// While the switch is off, half a second passes and dos keeps its starting rotation.
		Host.Run(0.5f, 0.1f);
		Assert.True(dos.transform.rotation == Quaternion.identity);
		// prende is sent only to uno, yet dos turns 6 degrees in the next 0.1 frame, so the switch
		// is expected to reach every moveAnimal.
		uno.gameObject.SendMessage("prende", true);
		Host.Frame(0.1f);
		Assert.True(dos.transform.rotation == Quaternion.Euler(0, 6, 0));
		Host.Run(2.5f, 0.1f);
		Assert.True(dos.transform.position.sqrMagnitude > 0);
		// After a collision, each of the next 20 frames of 0.1 must add exactly 6 degrees of yaw
		// to the rotation before it.
		dos.gameObject.SendMessage("OnCollisionEnter");
		for (int i = 0; i < 20; i++)
		{
			Quaternion antes = dos.transform.rotation;
			Host.Frame(0.1f);
			Assert.True(dos.transform.rotation == antes * Quaternion.Euler(0, 6, 0));
		}
		// The switch reached dos through uno, so it is turned back off before the test ends.
		uno.gameObject.SendMessage("prende", false);
	}

	[Fact]
	public void J19_MartyFollowsThePointer()
	{
		Screen.width = 1000;
		Screen.height = 800;
		MouseFollow marty = Objeto("marty").AddComponent<MouseFollow>();
		marty.transform.localPosition = new Vector3(1, 2, 3);
		marty.convertTo = MouseFollow.CoordinateSystem.Screen;
		Input.mousePosition = new Vector3(900, 600, 0);
		Host.Frame(0.1f);
		// y is not checked. x and z are expected to move from 1 and 3 to 51 and 28.
		Vector3 p = marty.transform.localPosition;
		Assert.Equal(51f, p.x, 4);
		Assert.Equal(28f, p.z, 4);
	}

	[Fact]
	public void J20_Sounds()
	{
		// suena sits under page 4, and cambia is expected to switch on that page's tercera stage.
		setActive2 pagina = Pagina();
		Objeto("listener").tag = "listen";
		playSound suena = Objeto("suena", pagina.gameObject).AddComponent<playSound>();
		// aparece starts inactive and desaparece active; cambia is expected to swap them.
		suena.aparece = Objeto("aparece", null, false);
		suena.desaparece = Objeto("desaparece");
		suena.suena(Clip("campana", 1));
		Assert.Equal(new[] { "campana" }, Sonando());
		suena.cambia();
		Assert.True(suena.aparece.activeSelf && pagina.tercera.activeSelf);
		Assert.False(suena.desaparece.activeSelf);

		animalsound animal = Objeto("vaca").AddComponent<animalsound>();
		animal.sound = Clip("mu", 0.5f);
		animal.voz = Clip("vaca", 3);
		// Timeline: the first click is at 0 and a second click at 1 s sounds mu (0.5 s) again. It
		// is silent at 2.5 s, and vaca is playing by 3.1 s.
		animal.gameObject.SendMessage("OnMouseDown");
		Host.Run(1, 0.1f);
		animal.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(new[] { "mu" }, Sonando());
		Host.Run(1.5f, 0.1f);
		Assert.Empty(Sonando());
		Host.Run(0.6f, 0.1f);
		Assert.Equal(new[] { "vaca" }, Sonando());

		jumpWhenEnter salta = Objeto("salta").AddComponent<jumpWhenEnter>();
		Animation brinco = salta.gameObject.AddComponent<Animation>();
		salta.sound = Clip("boing", 0.5f);
		// Entering starts the animation and boing, and exit stops the animation. A re-entry 1 s
		// later animates without sound, and one a further 3.1 s later plays boing again.
		salta.gameObject.SendMessage("OnTriggerEnter");
		Assert.True(brinco.isPlaying);
		Assert.Equal(new[] { "boing" }, Sonando());
		salta.gameObject.SendMessage("OnTriggerExit");
		Assert.False(brinco.isPlaying);
		Host.Run(1, 0.1f);
		salta.gameObject.SendMessage("OnTriggerEnter");
		Assert.True(brinco.isPlaying);
		Assert.Empty(Sonando());
		Host.Run(3.1f, 0.1f);
		salta.gameObject.SendMessage("OnTriggerEnter");
		Assert.Equal(new[] { "boing" }, Sonando());
	}

	[Fact]
	public void J20_SoundOnActiveResumesAndSequencerRepeats()
	{
		// The object is created inactive, so the first SetActive(true) is a real activation.
		GameObject objeto = Objeto("activo", null, false);
		SoundOnActive activo = objeto.AddComponent<SoundOnActive>();
		activo.audioS = Sonido("cancion", 5);
		objeto.SetActive(true);
		Host.Run(1, 0.1f);
		objeto.SetActive(false);
		Assert.False(activo.audioS.isPlaying);
		Host.Run(10, 0.1f);
		// Worked numbers for the 5 s clip: 1 s played before the pause leaves 4 s. At 3.6 s after
		// reactivation (4.6 s in all) it still plays, and by 4.1 s (5.1 s in all) it has ended.
		// That fits playback resuming where it paused, with the 10 s inactive counting for
		// nothing.
		objeto.SetActive(true);
		Host.Run(3.6f, 0.1f);
		Assert.True(activo.audioS.isPlaying);
		Host.Run(0.5f, 0.1f);
		Assert.False(activo.audioS.isPlaying);

		soundSequencer secuencia = Objeto("secuencia").AddComponent<soundSequencer>();
		// The test adds no AudioSource here, so the one found already belongs to soundSequencer's
		// object; the test only gives it a clip.
		secuencia.GetComponent<AudioSource>().clip = Clip("ritmo", 1);
		secuencia.gameObject.SendMessage("CorreSonido");
		// The 1 s clip is playing 1.5 s after CorreSonido and has stopped by 2.5 s.
		Host.Run(1.5f, 0.1f);
		Assert.True(secuencia.audios.isPlaying);
		Host.Run(1, 0.1f);
		Assert.False(secuencia.audios.isPlaying);
	}

	[Fact]
	public void J21_Switches()
	{
		betaOff beta = Objeto("beta").AddComponent<betaOff>();
		beta.off();
		Assert.False(beta.gameObject.activeSelf);

		cambiaCamara cambia = Objeto("camaras").AddComponent<cambiaCamara>();
		cambia.camara1 = Objeto("c1").AddComponent<Camera>();
		cambia.camara2 = Objeto("c2").AddComponent<Camera>();
		// Input.SetKey holds a key until it is released, so 1 is let go before 2 is pressed.
		Input.SetKey("1", true);
		Host.Frame(0.1f);
		Assert.True(cambia.camara1.enabled && !cambia.camara2.enabled);
		Input.SetKey("1", false);
		Input.SetKey("2", true);
		Host.Frame(0.1f);
		Assert.True(!cambia.camara1.enabled && cambia.camara2.enabled);
		// 5 matches neither camera, and the current choice is expected to stay.
		cambia.camSwap(5);
		Assert.True(!cambia.camara1.enabled && cambia.camara2.enabled);
	}

	[Fact]
	public void J22_DeviceCameras()
	{
		// Two devices face the front; the expected pick is frontal2, the later one.
		WebCamTexture.devices = new[] { new WebCamDevice("trasera", false), new WebCamDevice("frontal1", true), new WebCamDevice("frontal2", true) };
		GameObject pantalla = Objeto("pantalla");
		camTEXT cam = pantalla.AddComponent<camTEXT>();
		cam.imagen = pantalla.AddComponent<RawImage>();
		pantalla.AddComponent<camarafront>();
		Host.Frame(0.1f);
		WebCamTexture textura = (WebCamTexture)cam.imagen.texture;
		Assert.Equal("frontal2", textura.deviceName);
		Assert.True(textura.isPlaying);
		// RawImage.material is created on first read, so this checks that the same texture was
		// also put on that material.
		Assert.Same(textura, cam.imagen.material.mainTexture);
	}

	[Fact]
	public void J23_SceneNavigation()
	{
		botones1main botones = Objeto("botones").AddComponent<botones1main>();
		botones.INFOVIEW = Objeto("info", null, false);
		botones.cargando = Objeto("cargando", null, false);
		botones.elijeLibro = botones.gameObject.AddComponent<Animation>();
		botones.play();
		Assert.True(botones.elijeLibro.isPlaying);
		botones.info();
		Assert.True(botones.INFOVIEW.activeSelf);
		botones.off();
		Assert.False(botones.INFOVIEW.activeSelf);
		// marty1 is expected to leave prev as the active scene; later steps call it again to
		// return there before each check.
		botones.marty1();
		Assert.Equal("prev", SceneManager.GetActiveScene().name);
		botones.marty2();
		Assert.True(botones.cargando.activeSelf);
		Assert.Equal("marty2", SceneManager.GetActiveScene().name);
		cambio cambio = Objeto("cambio").AddComponent<cambio>();
		cambio.mostrar = Objeto("mostrar", null, false);
		cambio.cambiar();
		Assert.True(cambio.mostrar.activeSelf);
		Assert.Equal("EscenaUno", SceneManager.GetActiveScene().name);

		botones.marty1();
		// With prev active, returner is expected to load EscenaUno within one frame.
		Objeto("returner").AddComponent<returner>();
		Host.Frame(0.1f);
		Assert.Equal("EscenaUno", SceneManager.GetActiveScene().name);

		botones.marty1();
		cambiarescena carga = Objeto("carga").AddComponent<cambiarescena>();
		carga.cargando = carga.gameObject.AddComponent<Text>();
		carga.vistaCarga = Objeto("vista", null, false);
		// Three frames of 0.1 give 33% progress; the text keeps its leading space.
		for (int i = 0; i < 3; i++)
			Host.Frame(0.1f);
		Assert.Equal(" Cargando (33%)", carga.cargando.text);
		Host.Run(0.5f, 0.1f);
		Assert.Equal("¡Listo! Toca en cualquier lugar para continuar", carga.cargando.text);
		// Loading is done, but the scene waits for input.
		Assert.Equal("prev", SceneManager.GetActiveScene().name);
		// Input.anyKey counts held keys, so holding a shows the loading view first, and the scene
		// switches a frame later.
		Input.SetKey("a", true);
		Host.Frame(0.1f);
		Assert.True(carga.vistaCarga.activeSelf);
		Host.Frame(0.1f);
		Assert.Equal("EscenaUno", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void J24_SoccerBall()
	{
		GameObject marcador = Objeto("marcador");
		marcador.AddComponent<Collider>();
		// fuego starts 0.3 along x inside marcador, whose Collider is there before the handler is
		// added.
		Rigidbody pelota = Objeto("fuego", marcador).AddComponent<Rigidbody>();
		pelota.transform.localPosition = new Vector3(0.3f, 0, 0);
		VirtualButtonBehaviour boton = Objeto("boton", marcador).AddComponent<VirtualButtonBehaviour>();
		marcador.AddComponent<VBSoccerballEventHandler>();
		Host.Frame(0.1f);
		boton.Press();
		Assert.Equal(0.4f, pelota.velocity.magnitude, 4);
		Assert.Equal(0, pelota.velocity.y);
		// Worked check: the flat velocity has length 0.4, so 1.5 s of travel covers 0.6. From
		// (0.3, 0), a kick straight along +x would reach (0.9, 0), outside the square from -0.5 to
		// 0.5, so the kick must point back inward.
		Vector2 prueba = new Vector2(0.3f, 0) + new Vector2(pelota.velocity.x, pelota.velocity.z) * 1.5f;
		Assert.True(new Rect(-0.5f, -0.5f, 1, 1).Contains(prueba));
		Assert.Equal(0.4f, pelota.angularVelocity.magnitude, 4);
		boton.Release();
		// Speed holds through 0.9 s after release and is zero by 1.2 s.
		Host.Run(0.9f, 0.1f);
		Assert.Equal(0.4f, pelota.velocity.magnitude, 4);
		Host.Run(0.3f, 0.1f);
		Assert.Equal(0, pelota.velocity.magnitude);
	}

	[Fact]
	public void J25_SceneView()
	{
		SceneViewManager vista = Objeto("vista").AddComponent<SceneViewManager>();
		vista.mAppManager = Objeto("app").AddComponent<AppManager>();
		// InputController.updates is static and no shown code resets it, so the count is taken as
		// a baseline before running.
		int entradas = InputController.updates;
		// Two frames of 0.1 are expected to give one init, then one update, one draw and one input
		// update per frame.
		Host.Run(0.2f, 0.1f);
		Assert.Equal(1, vista.mAppManager.inits);
		Assert.Equal(2, vista.mAppManager.updates);
		Assert.Equal(2, vista.mAppManager.draws);
		Assert.Equal(entradas + 2, InputController.updates);
	}
}
