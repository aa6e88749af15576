using System.Collections.Generic;
using UnityEngine;
using Vuforia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the objects as a scene holds them and plays the host's part through the stand-ins;
/// every test starts from an empty scene.
/// </summary>
public class Escena
{
	public Escena()
	{
		Host.Reset();
	}

	protected static GameObject Objeto(string name, GameObject padre = null, bool activo = true)
	{
		GameObject go = new GameObject(name);
		if (padre != null)
			go.transform.SetParent(padre.transform);
		go.SetActive(activo);
		return go;
	}

	protected static AudioClip Clip(string name, float seconds)
	{
		return AudioClip.Create(name, (int)(44100 * seconds), 1, 44100, false);
	}

	/// <summary>The clips that play now.</summary>
	protected static List<string> Sonando()
	{
		List<string> clips = new List<string>();
		foreach (AudioSource s in Object.FindObjectsOfType(typeof(AudioSource)) as AudioSource[])
			if (s.isPlaying)
				clips.Add(s.clip.name);
		return clips;
	}

	/// <summary>Page "4" with its three stages, and "panel123" with Control123, its markers and buttons.</summary>
	protected static setActive2 Pagina(AudioClip narracion = null)
	{
		GameObject page = Objeto("4");
		GameObject panel = Objeto("panel123");
		Control123 control = panel.AddComponent<Control123>();
		control.dosAct = Objeto("dosAct", panel);
		control.tresAct = Objeto("tresAct", panel);
		control.unoSel = Objeto("unoSel", panel);
		control.dosSel = Objeto("dosSel", panel);
		control.tresSel = Objeto("tresSel", panel);
		page.AddComponent<TrackableBehaviour>();
		if (narracion != null)
			page.AddComponent<AudioSource>().clip = narracion;
		setActive2 pagina = page.AddComponent<setActive2>();
		pagina.thisPage = 4;
		pagina.primera = Objeto("primera", page, false);
		pagina.segunda = Objeto("segunda", page, false);
		pagina.tercera = Objeto("tercera", page, false);
		pagina.primera.AddComponent<Renderer>();
		pagina.primera.AddComponent<Collider>();
		Host.Frame(0.1f);
		return pagina;
	}

	protected static void Reporta(Component target, TrackableBehaviour.Status status)
	{
		target.GetComponent<TrackableBehaviour>().ReportStatus(status);
	}

	protected static Control123 Panel()
	{
		return GameObject.Find("panel123").GetComponent<Control123>();
	}

	/// <summary>The album tagged "panel" with its banner tagged "great" and stickers, and the "listen" object.</summary>
	protected static eltiquetas Album()
	{
		Objeto("listener").tag = "listen";
		GameObject panel = Objeto("album");
		panel.tag = "panel";
		eltiquetas album = panel.AddComponent<eltiquetas>();
		GameObject great = Objeto("great", panel);
		great.tag = "great";
		album.im1 = Objeto("im1", great);
		album.im2 = Objeto("im2", great);
		album.im3 = Objeto("im3", great);
		album.im4 = Objeto("im4", great);
		for (int i = 1; i <= 10; i++)
			typeof(eltiquetas).GetField("l" + i).SetValue(album, Objeto("l" + i, panel, false));
		Host.Frame(0.1f);
		return album;
	}

	protected static GameObject Pegatina(eltiquetas album, int n)
	{
		return (GameObject)typeof(eltiquetas).GetField("l" + n).GetValue(album);
	}

	/// <summary>An image target with the handler T and a child that renders and collides.</summary>
	protected static T Marcador<T>(string name) where T : Component
	{
		GameObject target = Objeto(name);
		target.AddComponent<TrackableBehaviour>();
		GameObject modelo = Objeto("modelo", target);
		modelo.AddComponent<Renderer>();
		modelo.AddComponent<Collider>();
		return target.AddComponent<T>();
	}

	protected static bool Visible(Component target)
	{
		return target.GetComponentsInChildren<Renderer>(true)[0].enabled && target.GetComponentsInChildren<Collider>(true)[0].enabled;
	}
}
