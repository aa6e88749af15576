using UnityEngine;

/// <summary>
/// Builds arithmetic questions with three numbered answer buttons. Generate runs on Start and on
/// every enable. It picks two digits, fills three random options, puts the answer in one of them,
/// and redraws until all three differ. revisar compares the clicked number with the answer: a right
/// answer sets avanza and builds a new question, and a wrong one sets incorrecto and plays mal.
/// </summary>
public class triviaControler : MonoBehaviour {
	public triviaOpt boton1;
	public triviaOpt boton2;
	public triviaOpt boton3;

	public int opt1;
	public int opt2;
	public int opt3;
	public int respuesta;

	public int dig1;
	public int dig2;

	public int nivel=3;

	public Animator martyAnim;
	public AudioSource mal;
	
	public TextMesh preguntaTxt;
	// Use this for initialization
	void Start () {
		Generate ();
	}
	
	void OnEnable()
	{
		Generate ();
	}

	void Generate()
	{
		bool buleano=false;

		Debug.Log ("uno");
		// A nivel other than 3 or 4 leaves the previous question and buttons unchanged.
		switch (nivel) {
		case 3:
			// Redraws until the sum is below 10, so answers range from 2 to 9. For example, 4 and
			// 7 give 11 and are rejected.
			while(!buleano)
			{
				Debug.Log ("dos");
				dig1=Random.Range(1,10);
				dig2=Random.Range(1,10);
				if(dig1+dig2<10)
				{
					buleano=true;
				}
			}

			respuesta=dig1+dig2;
			buleano=false;
			while(!buleano)
			{
				// Random.Range with ints excludes its upper bound, so opt1 and opt3 fall in 1–10
				// and opt2 in 1–12.
				opt1=Random.Range(1,11);
				opt2=Random.Range(1,13);
				opt3=Random.Range(1,11);
				randAssign(respuesta);
				// randAssign puts the answer in exactly one slot, but another slot may already
				// hold the same number. repetidos rejects such draws and forces a retry.
				buleano=repetidos();
			}
			preguntaTxt.text=dig1 + " + " + dig2;
			boton1.SetNumber(opt1);
			boton2.SetNumber(opt2);
			boton3.SetNumber(opt3);
			break;
		case 4:

			dig1=Random.Range(1,10);
			dig2=Random.Range(1,10);
			// Products range from 1 to 81, while the decoy ranges top out at 100, 49 and 79.
			respuesta=dig1*dig2;

			while(!buleano)
			{
				opt1=Random.Range(1,101);
				opt2=Random.Range(1,50);
				opt3=Random.Range(1,80);
				randAssign(respuesta);
				buleano=repetidos();
			}
			preguntaTxt.text=dig1 + " x " + dig2;
			boton1.SetNumber(opt1);
			boton2.SetNumber(opt2);
			boton3.SetNumber(opt3);
			break;
		}

	}

	void randAssign(int answ)
	{
		int rand=Random.Range (1, 4);
		if (rand == 1)
			opt1 = answ;
		else if (rand == 2)
			opt2 = answ;
		else if (rand == 3)
			opt3 = answ;
	}

	bool repetidos()
	{
		if ((opt1 == opt2) || (opt1 == opt3) || (opt2 == opt3)) {
			return false;
		}
		return true;
	}

	public void revisar(int a)
	{
		if (a == respuesta) {
			martyAnim.SetBool("avanza",true);
			Debug.Log ("bien");
			Generate();
		} else {
			Debug.Log("mal");
			martyAnim.SetBool("incorrecto",true);
			mal.Play();
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
