using UnityEngine;

public class bloqueHabla : MonoBehaviour
{

    public bool falso;
    public int numero = 99;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// A Collider is needed for this to fire; a "falso" object hides after one tap, matched or not.
    /// </summary>
    private void OnMouseDown()
    {
        gameObject.SendMessageUpwards("toco", numero);
        
        if (falso)
        {
            gameObject.SetActive(false);   
        }
    }
}
