// The start: plays Unity's and Vuforia's part for book page "4" as its scene holds it, with the
// project's own scripts, and prints after each step which stage and which stickers show.
using UnityEngine;
using Vuforia;

public static class Program
{
	/// <summary>
	/// Parents the new object before setting its active flag, so an object made with activo false
	/// is inactive on its own flag, whatever its parent's state.
	/// </summary>
	static GameObject Objeto(string name, GameObject padre, bool activo = true)
	{
		GameObject go = new GameObject(name);
		if (padre != null)
			go.transform.SetParent(padre.transform);
		go.SetActive(activo);
		return go;
	}

	/// <summary>
	/// Reads the stage objects by activeInHierarchy, panel123 by a name lookup, and the album's
	/// fields l1 to l10 by reflection, so those fields must keep exactly these names.
	/// </summary>
	static void Muestra(string paso, setActive2 pagina, eltiquetas album)
	{
		string etapa = "";
		foreach (GameObject parte in new[] { pagina.primera, pagina.segunda, pagina.tercera })
			if (parte.activeInHierarchy)
				etapa += " " + parte.name;
		string pegatinas = "";
		for (int i = 1; i <= 10; i++)
			if (((GameObject)typeof(eltiquetas).GetField("l" + i).GetValue(album)).activeSelf)
				pegatinas += " " + i;
		System.Console.WriteLine("== " + paso + ": etapa" + (etapa == "" ? " (ninguna)" : etapa)
			+ ", panel123 " + (GameObject.Find("panel123") ? "visible" : "oculto")
			+ ", pegatinas del album" + (pegatinas == "" ? " (ninguna)" : pegatinas));
	}

	public static void Main()
	{
		Objeto("listener", null).tag = "listen";
		GameObject panelAlbum = Objeto("album", null);
		panelAlbum.tag = "panel";
		eltiquetas album = panelAlbum.AddComponent<eltiquetas>();
		GameObject great = Objeto("great", panelAlbum);
		great.tag = "great";
		album.im1 = Objeto("im1", great);
		album.im2 = Objeto("im2", great);
		album.im3 = Objeto("im3", great);
		album.im4 = Objeto("im4", great);
		for (int i = 1; i <= 10; i++)
			typeof(eltiquetas).GetField("l" + i).SetValue(album, Objeto("l" + i, panelAlbum, false));

		GameObject page = Objeto("4", null);
		GameObject panel = Objeto("panel123", null);
		Control123 control = panel.AddComponent<Control123>();
		control.dosAct = Objeto("dosAct", panel);
		control.tresAct = Objeto("tresAct", panel);
		control.unoSel = Objeto("unoSel", panel);
		control.dosSel = Objeto("dosSel", panel);
		control.tresSel = Objeto("tresSel", panel);
		TrackableBehaviour target = page.AddComponent<TrackableBehaviour>();
		// 44100 * 3 mono samples at 44100 Hz make a 3-second clip; Host.Run below steps about 3.2
		// seconds, past its end.
		page.AddComponent<AudioSource>().clip = AudioClip.Create("narracion", 44100 * 3, 1, 44100, false);
		setActive2 pagina = page.AddComponent<setActive2>();
		pagina.thisPage = 4;
		pagina.primera = Objeto("primera", page, false);
		pagina.segunda = Objeto("segunda", page, false);
		pagina.tercera = Objeto("tercera", page, false);
		redfork pegatina = Objeto("tenedor", pagina.segunda).AddComponent<redfork>();
		pegatina.numeroLista = 3;
		pegatina.sound = AudioClip.Create("tenedor", 44100, 1, 44100, false);
		// This first frame runs Start on the active scripts before the target reports any status.
		Host.Frame(0.1f);

		target.ReportStatus(TrackableBehaviour.Status.TRACKED);
		// Each status change or call is followed by at least one frame, so Update and due
		// coroutines run before Muestra prints.
		Host.Frame(0.1f);
		Muestra("pagina vista", pagina, album);
		Host.Run(3.2f, 0.1f);
		Muestra("tras la narracion", pagina, album);
		// SendMessage calls OnMouseDown on the sticker's scripts as a tap would.
		pegatina.gameObject.SendMessage("OnMouseDown");
		Host.Frame(0.1f);
		Muestra("pegatina tocada", pagina, album);
		control.selecionado(3);
		Host.Frame(0.1f);
		Muestra("etapa 3 en el panel", pagina, album);
		target.ReportStatus(TrackableBehaviour.Status.NOT_FOUND);
		Host.Frame(0.1f);
		Muestra("pagina perdida", pagina, album);
	}
}
