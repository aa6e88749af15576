using UnityEngine;
public class contador : MonoBehaviour
{
    public int max;
    public int current;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void OnMouseDown()
    {
        // Sends stop at max; for example, max 3 from current 0 gives three sends.
        if (current < max) { 
        gameObject.SendMessageUpwards("suma");
        current++;
        }
    }
}
