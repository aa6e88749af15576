using UnityEngine;
using UnityEngine.UI;

public class botonPanelSetActual : MonoBehaviour {

    public GameObject pagina;
    private GameObject playButton;



	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Remembers the hidden button so restart can show it again, then switches the page to state 2.
    /// </summary>
    public void clickDesaparecer(GameObject soloDesapaEste){
        playButton = soloDesapaEste;
        playButton.SetActive(false);
        pagina.SendMessage("setActual", 2); //cambia a juego
        pagina.SendMessage("restart");//mata audios
        StopAllAudio();
    }

    /// <summary>
    /// The button is re-shown only if clickDesaparecer has stored one; before that, only the page
    /// switches back to state 1.
    /// </summary>
    public void restart(){
        if(playButton){
            playButton.SetActive(true);
        }
        pagina.SendMessage("setActual", 1);//regresa a sonidos
        pagina.SendMessage("restart"); //mata audios
    }

    public void sonarInstr(){
        AudioSource thisInfoAudio = this.gameObject.GetComponent<AudioSource>();
        StopAllAudio();
        pagina.SendMessage("restart");
        thisInfoAudio.Play();
    }

    /// <summary>
    /// Switches the page to state 3 and hides the object holding this script.
    /// </summary>
    public void sonarFin(){
        pagina.SendMessage("setActual", 3); //cambia a lo obtenido
        this.gameObject.SetActive(false);
        pagina.SendMessage("restart");//mata audios
    }

     private void StopAllAudio()
    {
        AudioSource[] allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
         foreach(AudioSource audioS in allAudioSources) {
         audioS.Stop();
       }
    }
}
