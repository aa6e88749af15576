/*
 * Drives an Animator each frame from public flags: triggers for a wrong answer or a constant jump,
 * the cargaBool and hojaBool bools, and a speed of 1 or 0. Other scripts set the flags through
 * camina, hoja and the fields, while wave, wrong and mouse clicks fire triggers directly.
 */
using UnityEngine;

public class alienanimator : MonoBehaviour {

	private int saludatoHash = Animator.StringToHash("saluda");
	private int wrongtoHash = Animator.StringToHash("incorrectoTrg");
	private int cargatoHash = Animator.StringToHash("cargaBool");
	private int hojaHash=Animator.StringToHash("hojaBool");
	private int jumpHash=Animator.StringToHash("jumpTrg");
	
	public bool cargabool;
	public bool speedbool;
	public bool hojabool;
	public bool jumpBool;
	
	public bool incorrectoFlag;
	
	public bool jumpConstante;
	
	private Animator anim;	
	// Use this for initialization
	void Start () {
		anim=GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		
		// incorrectoFlag outranks jumpConstante. While either stays true, its trigger is set again
		// every frame.
		if(incorrectoFlag)
		{
			anim.SetTrigger(wrongtoHash);
		}
		
		else if(jumpConstante)
		{
			anim.SetTrigger(jumpHash);

		}
		// Follows hojabool, so the animator's bool clears when the page is lost.
		if(hojabool)
		{
			anim.SetBool(hojaHash,true);
		}
		else
		{
			anim.SetBool(hojaHash,false);
		}
		
		carga(cargabool);
		jump(jumpBool);
		

		
		if(speedbool)
		{
			anim.SetFloat("speed",1);
		}
		else
		{
			anim.SetFloat("speed",0);	
		}
	} 
	
	
	void OnMouseDown()
	{
		anim.SetTrigger(saludatoHash);
	}
	
	public void wrong()
	{
		anim.SetTrigger(wrongtoHash);
	}
	
	//Animacion saludAlien
	public void wave()
	{
		anim.SetTrigger(saludatoHash);
	}
	public void carga(bool on)
	{
		anim.SetBool(cargatoHash,on);	
	}
	
	public void camina(bool on)
	{
		speedbool=on;
	}
	
	public bool caminaGet()
	{
		return speedbool;
	}
	
	public void hoja(bool on)
	{
		hojabool=on;
	}
	
	public void jump(bool on)
	{
		
		// This reads the jumpBool field rather than the on parameter, then clears it, so one
		// request fires the jump trigger only once.
		if(jumpBool)
		{
			anim.SetTrigger(jumpHash);
			jumpBool=false;		
		}
	}
}
