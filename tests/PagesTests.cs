using UnityEngine;
using Vuforia;
using Xunit;

public class PagesTests : Escena
{
	[Fact]
	public void J1_PageTrackingWithStages()
	{
		setActive2 pagina = Pagina(Clip("narracion", 2));
		pagina.uno = Objeto("uno", pagina.gameObject, false);
		Control123 panel = Panel();
		Reporta(pagina, TrackableBehaviour.Status.TRACKED);
		Assert.True(pagina.primera.activeSelf && pagina.uno.activeSelf && panel.gameObject.activeSelf);
		Assert.True(pagina.primera.GetComponent<Renderer>().enabled && pagina.primera.GetComponent<Collider>().enabled);
		Assert.Same(pagina.gameObject, panel.currentGOPage);
		Assert.True(panel.unoSel.activeSelf);
		Host.Run(2.1f, 0.1f);
		Assert.True(pagina.segunda.activeSelf && panel.dosSel.activeSelf);
		Assert.False(pagina.primera.activeSelf);

		Reporta(pagina, TrackableBehaviour.Status.NOT_FOUND);
		Assert.False(pagina.segunda.activeSelf || pagina.uno.activeSelf || panel.gameObject.activeSelf);
		Assert.False(pagina.primera.GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void J1_LostPageCancelsPendingStage2()
	{
		setActive2 pagina = Pagina(Clip("narracion", 2));
		Reporta(pagina, TrackableBehaviour.Status.DETECTED);
		Host.Run(1, 0.1f);
		Reporta(pagina, TrackableBehaviour.Status.UNKNOWN);
		Host.Run(2, 0.1f);
		Assert.Equal(1, pagina.getActual());
		Assert.False(pagina.segunda.activeSelf);
	}
}
