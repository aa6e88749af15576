using UnityEngine;

public class paraCardinal : MonoBehaviour {
	public moverBig mover;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Keeps mover's collided flag set while anything stays inside this trigger; leaving clears it.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		mover.setColided (true);
		Debug.Log ("asdasddaa");
	}
	
	void OnTriggerExit(Collider other)
	{
		mover.setColided (false);
	}
}
