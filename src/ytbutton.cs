/*
 * A toggle button. Each click while hovered, or each L press, flips the static yt between 0 and 1,
 * which yaotou reads.
 */
using UnityEngine;
public class ytbutton : MonoBehaviour 
{
	public int MoveSpeed=20;
	public int mouseon;
	public static int yt;
	public int OnMouseEnter()
	{
		renderer.material.color=Color.red;
		mouseon=1;
		return mouseon;
	}
	public int OnMouseExit()
	{
		renderer.material.color=Color.green;
		mouseon=0;
		return mouseon;
	}
	public void Update () 
	{
		if ((mouseon!=0&&(Input.GetButtonDown("Fire1")))||Input.GetKeyDown(KeyCode.L))
		{
			if (yt==0)
			{	
				// The button moves down 0.005*MoveSpeed (0.1 with the default 20) when turning on
				// and back up when turning off, so its position stays matched to yt.
				transform.Translate(Vector3.down*0.005f*MoveSpeed);	
			}
			else
			{	
				transform.Translate(Vector3.down*0.005f*(-MoveSpeed));
			}
			yt=(yt+1)%2;
		}
	}
}
