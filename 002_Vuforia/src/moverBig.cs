using UnityEngine;

/// <summary>
/// Each frame, moves this object 0.3 units along its own axes according to movingbool: 1 is +z, 2
/// is −z, 3 is +x, 4 is −x. Any other value stops it and ends the walk animation. The direction
/// methods set the code, and colided is only stored here.
/// </summary>
public class moverBig : MonoBehaviour {
	public int movingbool;
	public alienanimator anima;
	public bool colided;

	// Use this for initialization
	void Start () {
		colided = false;
		movingbool = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if(movingbool==1)
		{
			anima.camina(true);
			// The step is per frame, not scaled by deltaTime, so speed depends on frame rate: 18
			// units per second at 60 fps.
			transform.Translate(0.0f,0.0f,0.3f);
			
		}
		else if(movingbool==2)
		{
			anima.camina(true);
			transform.Translate(0.0f,0.0f,-0.3f);
		}
		else if(movingbool==3)
		{
			anima.camina(true);
			transform.Translate(0.3f,0.0f,0.0f);
		}
		else if(movingbool==4)
		{
			anima.camina(true);
			transform.Translate(-0.3f,0.0f,0.0f);
		}
		else
		{
			anima.camina(false);
		}
	}
	
	public void norte()
	{
		movingbool = 1;
	}
	public void sur()
	{
		movingbool = 2;
	}
	public void este()
	{
		movingbool = 3;
	}
	public void oeste()
	{
		movingbool = 4;
	}
	public void para()
	{
		movingbool = 0;
	}

	public void setColided(bool on)
	{
		colided = on;
	}
}
