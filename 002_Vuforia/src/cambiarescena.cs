/*
 * On start, loads scene EscenaUno in the background, shows its percent progress in cargando, and
 * lets the scene activate only after any key or mouse button is pressed once loading has reached
 * 0.9.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class cambiarescena : MonoBehaviour {

	public Text cargando;
	public GameObject vistaCarga;

    void Start() {

        StartCoroutine( AsynchronousLoad() );
    }

    IEnumerator AsynchronousLoad () {

        yield return null;


        AsyncOperation ao = SceneManager.LoadSceneAsync("EscenaUno");
        ao.allowSceneActivation = false;

        while ( !ao.isDone ) {
            // While activation is held back, progress stops at 0.9, so dividing by 0.9 maps it to
            // 0–1; for example, 0.45 shows 50%.
            float progress = Mathf.Clamp01( ao.progress / 0.9f );
			
			cargando.text =  " Cargando ("+(int)(progress*100)+"%)";
			
            if (ao.progress == 0.9f)
            {
                cargando.text = "¡Listo! Toca en cualquier lugar para continuar";

                if (Input.anyKey)
                {
					vistaCarga.SetActive(true);
                    // Allowing activation lets the load complete; isDone then becomes true and the
                    // loop ends.
                    ao.allowSceneActivation = true;
                }
            }


            yield return null;
        }
    }
}
