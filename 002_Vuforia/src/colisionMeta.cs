/*
 * Ends a race on the first trigger entry by an object named martyJuego or veloJuego, setting
 * animator flags, playing win and writing the result text.
 */
using UnityEngine;

public class colisionMeta : MonoBehaviour {
    /// <summary>
    /// Once done is set, the result is fixed and later entries are ignored.
    /// </summary>
    bool done = false;
    public Animator animVelo;
    public Animator animMarty;
    public Animation win;
    public TextMesh texto;
    public GameObject padreMayor;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter (Collider collisionInfo){
        if(!done){
            
            if(collisionInfo.gameObject.name == "martyJuego" ){
                Debug.Log(collisionInfo);
                done = true;
                animMarty.SetBool("gano", true);
                animVelo.SetBool("start", false);
                win.Play();
                texto.text = "Ganaste!";
                // Only a win notifies padreMayor, sending both setActivo and changeCurrent with 3
                // to its components.
                padreMayor.SendMessage("setActivo", 3);
                padreMayor.SendMessage("changeCurrent", 3);
            }
            
            if(collisionInfo.gameObject.name == "veloJuego" ){
                Debug.Log(collisionInfo);
                done = true;
                animVelo.SetBool("start", false);
                animMarty.SetBool("perdio", true);
                win.Play();
                texto.text = "¡Oh no! Perdiste :(";
            }
        }
    }
}
