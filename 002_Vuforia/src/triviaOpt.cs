using UnityEngine;

public class triviaOpt : MonoBehaviour {
	public TextMesh text;
	// Use this for initialization
	void Start () {
	
	}

	public void SetNumber(int num)
	{
		text.text = num.ToString();
	}

	public int GetNumber()
	{
		// Reads the number back from the label, so the text must stay exactly what SetNumber
		// wrote.
		return int.Parse(text.text);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		// The controller is found by the name trivia1 on every tap, so that object must be active.
		GameObject temporal = GameObject.Find ("trivia1");
		triviaControler script = temporal.GetComponent<triviaControler> ();
		script.revisar (GetNumber ());
	}
}
