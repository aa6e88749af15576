using UnityEngine;

public class bolitaTrigger : MonoBehaviour
{
    private GameObject controlador;
    private bool reputo = true;

    // Start is called before the first frame update
    void Start()
    {
        // "controlaBolitas" must exist and be active at Start, or the later SendMessage fails.
        controlador = GameObject.Find("controlaBolitas");
    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerEnter(Collider collisionInfo)
    {
        Debug.Log("entott erre re");
        // Only an object named exactly "flotadorMarty" counts; reputo is never reset, so each ball
        // counts once even if reactivated.
        if (reputo == true && collisionInfo.gameObject.name == "flotadorMarty")
        {

            Debug.Log(collisionInfo);
            gameObject.SetActive(false);
            reputo = false;
            controlador.SendMessage("toco");
        }
    }
}
