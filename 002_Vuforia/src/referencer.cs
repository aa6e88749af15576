using UnityEngine;

public class referencer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// The panel is found by tag on every call. It must be active then, because tag lookup skips
	/// inactive objects.
	/// </summary>
	public void prende(int num)
	{
		GameObject rewardpanel = GameObject.FindGameObjectWithTag ("panel");
		eltiquetas reward = (eltiquetas)rewardpanel.GetComponent (typeof(eltiquetas));
		reward.turnGreatOn(num);
	}
}
