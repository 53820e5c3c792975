/*
 * A level knob that keeps the shared levelcount in 0–3, shows it in the "Level" text, and is read
 * by shanye for animation speed and audio volume.
 */
using UnityEngine;

public class leftknob : MonoBehaviour 
{
	public int RotateSpeed=400;
	public int mouseon;
	public static int levelcount=0;
	public int OnMouseEnter()
	{
		renderer.material.color=Color.red;
		mouseon=1;
		return mouseon;
	}
	public int OnMouseExit()
	{
		renderer.material.color=Color.yellow;
		mouseon=0;
		return mouseon;
	}
	void Update () 
	{
		// && binds tighter than ||, so a left click while hovered or the = key raises the level,
		// each only below 3.
		if((mouseon!=0)&&(Input.GetButtonDown("Fire1"))&&levelcount<3||Input.GetKeyDown("=")&&levelcount<3)
		{
			levelcount+=1;
			GameObject.Find("Level").guiText.text=""+levelcount;
			// Each step turns the knob 15*RotateSpeed degrees; with the default 400 that is 6000°,
			// which is 240° modulo 360.
			transform.Rotate(Vector3.up*15*RotateSpeed);
		}
		if((mouseon!=0)&&(Input.GetButtonDown("Fire2"))&&levelcount>0||Input.GetKeyDown("-")&&levelcount>0)
		{
			levelcount-=1;
			GameObject.Find("Level").guiText.text=""+levelcount;
			transform.Rotate(Vector3.up*15*(-RotateSpeed));
		}
	}
}
