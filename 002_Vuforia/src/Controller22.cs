/*
 * Counts calls to suma, shows progress out of ten on the text mesh, and sends changeCurrent with 3
 * upward once the count reaches MaxDinos.
 */
using UnityEngine;

public class Controller22 : MonoBehaviour {

	
	
	public GameObject pagina;
	public TextMesh texto;
	public int MaxDinos=10;
	private int count;
	
	public void suma()
	{
		count++;
		texto.text="¡Vamos "+count+" dinosaurios de 10!";
		if(count==10)
		{
			texto.text="¡Ya encontramos los 10 dinosaurios!";
		}
		if(count>=MaxDinos)
		{
			pagina.SendMessageUpwards("changeCurrent",3);
		}
	}
}
