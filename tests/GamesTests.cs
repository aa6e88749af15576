using System.Linq;
using UnityEngine;
using Vuforia;
using Xunit;

public class GamesTests : Escena
{
	/// <summary>
	/// Single throws if no button, or more than one, shows numero, so each lookup also checks that
	/// the shown numbers differ.
	/// </summary>
	static triviaOpt Opcion(triviaControler trivia, int numero)
	{
		return new[] { trivia.boton1, trivia.boton2, trivia.boton3 }.Single(b => b.GetNumber() == numero);
	}

	[Fact]
	public void J10_MathsRace()
	{
		// trivia1 is wired while inactive. The question is expected to be set up when the object
		// is switched on, since the later off-on toggle makes a new one.
		GameObject go = Objeto("trivia1", null, false);
		triviaControler trivia = go.AddComponent<triviaControler>();
		trivia.martyAnim = Objeto("marty").AddComponent<Animator>();
		trivia.mal = go.AddComponent<AudioSource>();
		trivia.mal.clip = Clip("mal", 1);
		trivia.preguntaTxt = go.AddComponent<TextMesh>();
		trivia.boton1 = Objeto("b1").AddComponent<triviaOpt>();
		trivia.boton2 = Objeto("b2").AddComponent<triviaOpt>();
		trivia.boton3 = Objeto("b3").AddComponent<triviaOpt>();
		foreach (triviaOpt b in new[] { trivia.boton1, trivia.boton2, trivia.boton3 })
			b.text = b.gameObject.AddComponent<TextMesh>();
		go.SetActive(true);
		Host.Frame(0.1f);
		Assert.Equal(trivia.dig1 + " + " + trivia.dig2, trivia.preguntaTxt.text);
		// At level 0 the question is a sum from 2 to 9, shown as "a + b" and offered among three
		// different numbers.
		Assert.InRange(trivia.respuesta, 2, 9);
		Assert.Equal(trivia.dig1 + trivia.dig2, trivia.respuesta);
		Assert.Equal(3, new[] { trivia.opt1, trivia.opt2, trivia.opt3 }.Distinct().Count());

		// A wrong pick is expected to set incorrecto and play mal, without avanza.
		int mala = new[] { trivia.opt1, trivia.opt2, trivia.opt3 }.First(o => o != trivia.respuesta);
		Opcion(trivia, mala).gameObject.SendMessage("OnMouseDown");
		Assert.True(trivia.martyAnim.GetBool("incorrecto") && trivia.mal.isPlaying);
		Assert.False(trivia.martyAnim.GetBool("avanza"));
		Opcion(trivia, trivia.respuesta).gameObject.SendMessage("OnMouseDown");
		Assert.True(trivia.martyAnim.GetBool("avanza"));

		// Level 4 and a fresh activation turn the question into a product.
		trivia.nivel = 4;
		go.SetActive(false);
		go.SetActive(true);
		Assert.Equal(trivia.dig1 + " x " + trivia.dig2, trivia.preguntaTxt.text);
		Assert.Equal(trivia.dig1 * trivia.dig2, trivia.respuesta);
		// avanza is cleared by hand so the next right answer is seen setting it again.
		trivia.martyAnim.SetBool("avanza", false);
		Opcion(trivia, trivia.respuesta).gameObject.SendMessage("OnMouseDown");
		Assert.True(trivia.martyAnim.GetBool("avanza"));

		// The state behaviours are made with new and called with trivia's animator. After one
		// enter and one move each, they are expected to move marty by 1 and the velociraptor by
		// 0.1 along x, and to clear avanza.
		GameObject marty = Objeto("martyJuego"), velo = Objeto("veloJuego");
		martyMoveAnimCont mueve = new martyMoveAnimCont();
		runVelociraptor corre = new runVelociraptor();
		mueve.OnStateEnter(trivia.martyAnim, new AnimatorStateInfo(), 0);
		corre.OnStateEnter(trivia.martyAnim, new AnimatorStateInfo(), 0);
		mueve.OnStateMove(trivia.martyAnim, new AnimatorStateInfo(), 0);
		corre.OnStateMove(trivia.martyAnim, new AnimatorStateInfo(), 0);
		Assert.Equal(1f, marty.transform.position.x, 4);
		Assert.Equal(0.1f, velo.transform.position.x, 4);
		Assert.False(trivia.martyAnim.GetBool("avanza"));
		new martyCarreraMal().OnStateEnter(trivia.martyAnim, new AnimatorStateInfo(), 0);
		Assert.False(trivia.martyAnim.GetBool("incorrecto"));
	}

	/// <summary>
	/// Each call makes a fresh finish line with its own marty and velo animators and the page as
	/// padreMayor.
	/// </summary>
	static colisionMeta Meta(setActive2 pagina)
	{
		colisionMeta meta = Objeto("meta").AddComponent<colisionMeta>();
		meta.animMarty = Objeto("marty").AddComponent<Animator>();
		meta.animVelo = Objeto("velo").AddComponent<Animator>();
		meta.win = meta.gameObject.AddComponent<Animation>();
		meta.texto = meta.gameObject.AddComponent<TextMesh>();
		meta.padreMayor = pagina.gameObject;
		return meta;
	}

	[Fact]
	public void J10_FinishLineFirstArrivalDecides()
	{
		setActive2 pagina = Pagina();
		Collider marty = Objeto("martyJuego").AddComponent<Collider>();
		Collider velo = Objeto("veloJuego").AddComponent<Collider>();
		colisionMeta gana = Meta(pagina);
		// Marty arrives first, then the velociraptor. The win stands, so only the first arrival
		// counts, and the page's tercera and the panel's tresAct come on.
		gana.gameObject.SendMessage("OnTriggerEnter", marty);
		gana.gameObject.SendMessage("OnTriggerEnter", velo);
		Assert.Equal("Ganaste!", gana.texto.text);
		Assert.True(gana.animMarty.GetBool("gano") && gana.win.isPlaying);
		Assert.False(gana.animMarty.GetBool("perdio"));
		Assert.True(pagina.tercera.activeSelf && Panel().tresAct.activeSelf);

		// Reversed order on a new finish line gives the loss text and perdio, never gano.
		colisionMeta pierde = Meta(pagina);
		pierde.gameObject.SendMessage("OnTriggerEnter", velo);
		pierde.gameObject.SendMessage("OnTriggerEnter", marty);
		Assert.Equal("¡Oh no! Perdiste :(", pierde.texto.text);
		Assert.True(pierde.animMarty.GetBool("perdio"));
		Assert.False(pierde.animMarty.GetBool("gano"));
	}

	[Fact]
	public void J11_QuestionBlocks()
	{
		setActive2 pagina = Pagina();
		bloqueControl control = Objeto("bloques").AddComponent<bloqueControl>();
		control.animatorMartyGO = Objeto("habla").AddComponent<Animator>();
		control.Marty = Objeto("marty").AddComponent<Animator>();
		control.mainPag = pagina.gameObject;
		control.texto = control.gameObject.AddComponent<TextMesh>();
		control.preguntas = new[] { "p1", "p2", "p3", "p4", "p5", "p6", "p7" };
		control.respuestas = new[] { 3, 1, 4, 1, 5, 9, 2 };
		// Ten blocks numbered 0 to 9 sit under the controller, and block 8 is marked false.
		bloqueHabla[] bloques = new bloqueHabla[10];
		for (int n = 0; n < 10; n++)
		{
			bloques[n] = Objeto("bloque" + n, control.gameObject).AddComponent<bloqueHabla>();
			bloques[n].numero = n;
		}
		bloques[8].falso = true;
		Host.Frame(0.1f);
		Assert.Equal("p1", control.texto.text);

		// 7 is a wrong block and 8 the false one. Neither advances the question, and the false
		// block hides itself.
		bloques[7].gameObject.SendMessage("OnMouseDown");
		bloques[8].gameObject.SendMessage("OnMouseDown");
		Assert.Equal("p1", control.texto.text);
		Assert.Equal(0, control.animatorMartyGO.GetInteger("current"));
		Assert.False(bloques[8].gameObject.activeSelf);
		// 3 is the first answer: the question moves to p2, current to 1, and Marty's first jump is
		// set.
		bloques[3].gameObject.SendMessage("OnMouseDown");
		Assert.Equal("p2", control.texto.text);
		Assert.Equal(1, control.animatorMartyGO.GetInteger("current"));
		Assert.True(control.Marty.GetBool("jump1"));

		// Skip(1) clicks the remaining answers 1, 4, 1, 5, 9, 2. Block 1 is clicked twice, so a
		// right block must stay clickable; after all seven, current is 7.
		foreach (int n in control.respuestas.Skip(1))
			bloques[n].gameObject.SendMessage("OnMouseDown");
		Assert.Equal(7, control.animatorMartyGO.GetInteger("current"));
		Assert.True(control.Marty.GetBool("jumpTrg"));
		// The page's tercera stage comes on between 2.9 and 3.2 s after the last answer.
		Host.Run(2.9f, 0.1f);
		Assert.False(pagina.tercera.activeSelf);
		Host.Run(0.3f, 0.1f);
		Assert.True(pagina.tercera.activeSelf);
	}

	[Fact]
	public void J12_EggsAndBasket()
	{
		setActive2 pagina = Pagina();
		Objeto("listener").tag = "listen";
		controlhuevo huevo = Objeto("huevo").AddComponent<controlhuevo>();
		huevo.huevo = huevo.gameObject.AddComponent<Animator>();
		huevo.gameObject.SendMessage("OnMouseDown");
		huevo.gameObject.SendMessage("OnMouseDown");
		Assert.True(huevo.huevo.GetBool("toca"));
		Assert.Equal(2, huevo.huevo.GetInteger("tocaVeces"));

		canastaContr canasta = Objeto("canasta").AddComponent<canastaContr>();
		canasta.canastaAnim = canasta.gameObject.AddComponent<Animator>();
		canasta.paginaIda = Objeto("huevos", pagina.gameObject).AddComponent<ControlHuevos>();
		canasta.sound = Clip("canasta", 1);
		AudioSource otra = Objeto("otra").AddComponent<AudioSource>();
		otra.clip = Clip("otra", 5);
		otra.Play();
		// Before prepara, the basket ignores clicks and the other clip keeps playing.
		canasta.gameObject.SendMessage("OnMouseDown");
		Assert.False(canasta.canastaAnim.GetBool("seva"));
		Assert.Equal(new[] { "otra" }, Sonando());

		// After prepara, four clicks send the basket off and leave only its own sound, so otra is
		// stopped. A fifth click finishes the page.
		canasta.prepara();
		for (int i = 0; i < 4; i++)
			canasta.gameObject.SendMessage("OnMouseDown");
		Assert.True(canasta.canastaAnim.GetBool("seva"));
		Assert.Equal(new[] { "canasta" }, Sonando());
		Assert.False(pagina.tercera.activeSelf);
		canasta.gameObject.SendMessage("OnMouseDown");
		Assert.True(pagina.tercera.activeSelf);
	}

	[Fact]
	public void J13_TenDinosaurs()
	{
		setActive2 pagina = Pagina();
		GameObject dinos = Objeto("dinos", pagina.gameObject);
		Controller22 cuenta = dinos.AddComponent<Controller22>();
		cuenta.pagina = dinos;
		cuenta.texto = dinos.AddComponent<TextMesh>();
		shakerTree arbol = dinos.AddComponent<shakerTree>();
		arbol.tree = Objeto("arbol").AddComponent<Animator>();
		contador[] lugares = new contador[3];
		for (int i = 0; i < 3; i++)
		{
			lugares[i] = Objeto("lugar" + i, dinos).AddComponent<contador>();
			lugares[i].max = 3;
		}
		GameObject permiso = Objeto("bias", null, false);
		permiso.AddComponent<bias1>().tree = arbol;
		Host.Frame(0.1f);

		// Four clicks on a spot with max 3 count only 3.
		for (int i = 0; i < 4; i++)
			lugares[0].OnMouseDown();
		Assert.Equal("¡Vamos 3 dinosaurios de 10!", cuenta.texto.text);
		// A shake while bias is inactive counts nothing.
		Input.acceleration = new Vector3(0, 0, 3);
		Host.Frame(0.1f);
		Assert.Equal("¡Vamos 3 dinosaurios de 10!", cuenta.texto.text);

		// Acceleration rests at zero for a frame. Then, with bias active, z swings from +3 to -3
		// over two frames, and the tree shake adds the fourth dinosaur.
		Input.acceleration = Vector3.zero;
		Host.Frame(0.1f);
		permiso.SetActive(true);
		Input.acceleration = new Vector3(0, 0, 3);
		Host.Frame(0.1f);
		Input.acceleration = new Vector3(0, 0, -3);
		Host.Frame(0.1f);
		Assert.Equal("¡Vamos 4 dinosaurios de 10!", cuenta.texto.text);
		Assert.True(arbol.tree.GetBool("agito"));
		// clanBool's state exit clears agito and records one shake in agitadas.
		new clanBool().OnStateExit(arbol.tree, new AnimatorStateInfo(), 0);
		Assert.False(arbol.tree.GetBool("agito"));
		Assert.Equal(1, arbol.tree.GetInteger("agitadas"));

		// Worked total: 3 from spot 0, 1 from the tree, 3 from spot 1 and 2 from spot 2 make 9, so
		// the page is unfinished. One more click on spot 2 makes 10.
		for (int i = 0; i < 3; i++)
			lugares[1].OnMouseDown();
		for (int i = 0; i < 2; i++)
			lugares[2].OnMouseDown();
		Assert.False(pagina.tercera.activeSelf);
		lugares[2].OnMouseDown();
		Assert.Equal("¡Ya encontramos los 10 dinosaurios!", cuenta.texto.text);
		Assert.True(pagina.tercera.activeSelf);
	}

	[Fact]
	public void J14_Balls()
	{
		setActive2 pagina = Pagina();
		Objeto("controlaBolitas", pagina.gameObject).AddComponent<ControlHuevos>();
		bolitaTrigger[] bolitas = new bolitaTrigger[5];
		for (int i = 0; i < 5; i++)
			bolitas[i] = Objeto("bolita" + i).AddComponent<bolitaTrigger>();
		Collider flotador = Objeto("flotadorMarty").AddComponent<Collider>();
		Host.Frame(0.1f);

		// A collider from another object leaves the ball active; only flotadorMarty's collider
		// takes it away.
		bolitas[0].gameObject.SendMessage("OnTriggerEnter", Objeto("otro").AddComponent<Collider>());
		Assert.True(bolitas[0].gameObject.activeSelf);
		bolitas[0].gameObject.SendMessage("OnTriggerEnter", flotador);
		Assert.False(bolitas[0].gameObject.activeSelf);
		// Ball 0 is reactivated and hit again. After five hits over four different balls the stage
		// is still off; it comes on only when bolita4 is hit.
		bolitas[0].gameObject.SetActive(true);
		bolitas[0].gameObject.SendMessage("OnTriggerEnter", flotador);
		for (int i = 1; i < 4; i++)
			bolitas[i].gameObject.SendMessage("OnTriggerEnter", flotador);
		Assert.False(pagina.tercera.activeSelf);
		bolitas[4].gameObject.SendMessage("OnTriggerEnter", flotador);
		Assert.True(pagina.tercera.activeSelf);
	}

	[Fact]
	public void J15_Volcano()
	{
		setActive2 pagina = Pagina();
		// The test adds no AudioSource, so the clip is read from one expected to be set up on
		// micro during the first frame.
		MicrophoneInput micro = Objeto("AudioInputObject").AddComponent<MicrophoneInput>();
		microfonoAnaimacion volcan = Objeto("volcan", pagina.gameObject).AddComponent<microfonoAnaimacion>();
		volcan.particulasVolcan = Objeto("particulas");
		volcan.mainPagina = pagina.gameObject;
		volcan.animator = volcan.gameObject.AddComponent<Animator>();
		Host.Frame(0.1f);
		AudioClip clip = micro.GetComponent<AudioSource>().clip;

		// 441000 constant samples of 0.005 give loudness 0.5 and no words.
		clip.SetData(Enumerable.Repeat(0.005f, 441000).ToArray(), 0);
		Host.Run(1, 0.1f);
		Assert.Equal(0.5f, micro.loudness, 3);
		Assert.Equal(0, volcan.animator.GetInteger("palabras"));

		// Alternating samples of ±0.02 are four times the earlier amplitude and give four times
		// the loudness, 2. Over 0.7 s they bring palabras to 7 and show the particles.
		clip.SetData(Enumerable.Range(0, 441000).Select(i => i % 2 == 0 ? 0.02f : -0.02f).ToArray(), 0);
		Host.Run(0.7f, 0.1f);
		Assert.Equal(2f, micro.loudness, 3);
		Assert.Equal(7, volcan.animator.GetInteger("palabras"));
		Assert.True(volcan.particulasVolcan.activeSelf);
		// One frame later the particles hide and the page's tercera stage comes on.
		Host.Frame(0.1f);
		Assert.False(volcan.particulasVolcan.activeSelf);
		Assert.True(pagina.tercera.activeSelf);
	}
}
