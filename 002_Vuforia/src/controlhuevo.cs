using UnityEngine;

public class controlhuevo : MonoBehaviour {
    
    public Animator huevo;
    private int count = 0;
    
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnMouseDown(){
        huevo.SetBool("toca", true);
        // The count only grows, so "tocaVeces" always holds the total number of taps.
        count ++;
        huevo.SetInteger("tocaVeces", count);

    }
}
