/*
 * Moves the animal only while the static on flag, shared by all instances, is true. For 20 frames
 * after any collision it spins 6 degrees per frame, then it wanders randomly.
 */
using UnityEngine;

public class moveAnimal : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		vel.y=0;
		vel.x=0;
		vel.z=0;
		
		rot.y=0;
		rot.x=0;
		rot.z=0;
		
		temp=1;
	}
	
	private Vector3 vel,rot;
	
	private float velocidad=3;
	private float rotacion=4;

	private int temp;
	
	
	private int toco=20;
	
	// Update is called once per frame
	void Update () {
	
		if(on)
		{
			if(toco>0)
			{
				toco--;
				rot.y=6;
				transform.Rotate(rot);
			}	
			else
			{
				SetVel();
				transform.Rotate(rot);
			}
			
			transform.Translate(vel);
	
		}
	}
	
	void SetVel()
	{
		// The integer range -40..0 yields 0 about once in 41 calls, which flips the turn
		// direction.
		if(Random.Range(-40,1)==0)
		{
			temp*=-1;
		}
		
		vel.z=Random.Range(0.01f,velocidad);
	
		rot.y=Random.Range(0,rotacion*temp);
	}
		
	void OnCollisionEnter()
	{
		toco=20;
	}
	
	static bool on=false;
	
	void prende(bool boli)
	{
		on=boli;
	}
}
