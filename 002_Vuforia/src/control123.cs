/*
 * Manages three numbered option markers for a page. activar shows markers two and three according
 * to the level, and selecionado highlights one choice and forwards it to the current page as
 * changeCurrent. selecionadoSafe only highlights.
 */
using UnityEngine;

public class Control123 : MonoBehaviour {
	
	
	public GameObject dosAct,tresAct;
	
	public GameObject unoSel,dosSel,tresSel;
	
	public GameObject currentGOPage;
	
	public GameObject[] pagina=new GameObject[10];
	
	public int[] actualParte=new int[10];
	
	public int actualGo;
	
	
	// Use this for initialization
	void Awake()
	{
		// Looks up objects named 4, 6, ..., 22 into slots 0 to 9 and starts every part at 1.
		int i=4;
		
		for(int j=0;j<10;j++)
		{
		 	actualParte[j]=1;
			pagina[j]=GameObject.Find(""+i);
			i+=2;	
		}
	}
	
	public void activar(int numeroActivado)
	{
		if(numeroActivado==3)
		{
			dosAct.SetActive(true);
			tresAct.SetActive(true);
		}
		else if(numeroActivado==2)
		{
			dosAct.SetActive(true);
			tresAct.SetActive(false);
		}
		else
		{
			// Any value other than 2 or 3 hides both markers.
			dosAct.SetActive(false);
			tresAct.SetActive(false);
		}
	}
	
	public void selecionado(int numero)
	{
		unoSel.SetActive(false);
		dosSel.SetActive(false);
		tresSel.SetActive(false);
		
		currentGOPage.SendMessage("changeCurrent",numero);
		if(numero==3)
		{
			tresSel.SetActive(true);
		}
		else if(numero==2)
		{
			dosSel.SetActive(true);
		}
		else
		{
			unoSel.SetActive(true);
		}
	}
	
	public void selecionadoSafe(int numero)
	{
		unoSel.SetActive(false);
		dosSel.SetActive(false);
		tresSel.SetActive(false);
		if(numero==3)
		{
			tresSel.SetActive(true);
		}
		else if(numero==2)
		{
			dosSel.SetActive(true);
		}
		else
		{
			unoSel.SetActive(true);
		}
	}
	
	private void setPageActiveGO(int num)
	{
		// This inverts the Awake naming: 8 gives (8-4)/2 = index 2, and 9 also gives 2 by integer
		// division.
		int pagenum=(num-4)/2;
		currentGOPage=pagina[pagenum];
		actualGo=actualParte[pagenum];
	}
}
