using UnityEngine;

public class ControlHuevos : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private int count;
	
	
	public void toco()
	{
		count++;
		
		// Fires on the fifth tap and again on every tap after it.
		if(count>4)
		{
			gameObject.SendMessageUpwards("changeCurrent",3);
		}
	}
}
