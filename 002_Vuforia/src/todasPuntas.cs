/*
 * Counts five static flags shared by every instance and shows the count in texto every frame.
 * verificar is true only when all five flags are set.
 */
using UnityEngine;

public class todasPuntas : MonoBehaviour {
	public static bool[] Listos = new bool[5];
	public TextMesh texto;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		texto.text = "pr: " + count ();
	}

	public static void changeTrue(int num)
	{
		// Indexes must be 0 to 4; any other value throws IndexOutOfRangeException.
		Listos[num] = true;
	}

	public static void changeFalse(int num)
	{
		Listos[num] = false;
	}

	public bool verificar()
	{
		if (count() == 5) {
			return true;
		}
		return false;
	}

	public int count()
	{
		int count=0;
		for (int i=0; i<5; i++) {
			if(Listos[i])
			{
				Debug.Log("prendido "+i);
				count++;
			}
		}
		return count;
	}
}
