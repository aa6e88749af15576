/*
 * Menu button handlers: play runs elijeLibro when it is set, marty1 and marty2 load scenes by name
 * (marty2 shows cargando first), and info and off show and hide INFOVIEW.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class botones1main : MonoBehaviour {

    public GameObject INFOVIEW;
    public GameObject cargando;
    public Animation elijeLibro;

	public void play () {
       if(elijeLibro != null){
            elijeLibro.Play();
        }
    }

    public void marty1(){
        SceneManager.LoadScene("prev");
    }

    public void marty2(){
        cargando.SetActive (true);
        SceneManager.LoadScene("marty2");
    }

    public void info(){
        INFOVIEW.SetActive(true);
    }

    public void atencion(){
    }

    public void settings(){
    }

    public void off(){
        INFOVIEW.SetActive(false);
    }

}
