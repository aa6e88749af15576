/*
 * Shows mostrar, then loads scene EscenaUno synchronously when cambiar is called.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class cambio : MonoBehaviour {

    public GameObject mostrar;

	public void cambiar () {
        mostrar.SetActive(true);
        SceneManager.LoadScene("EscenaUno");
	}
}
