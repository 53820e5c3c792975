/*
 * A timer knob that sets the shared timecount (0–240, or -1) by turning itself and reading back
 * its angle from world forward, then shows the value in the "Time" text. clock counts the value
 * down, and shanye treats any nonzero value as on.
 */
using UnityEngine;
public class rightknob : MonoBehaviour 
{
	public int RotateSpeed=40;
	public int mouseon;
	public static int timecount=0;
	/// <summary>
	/// tc holds the count from before this frame's turn, while tn and tb hold the last two counts
	/// so the reverse branch can tell which way the angle moved.
	/// </summary>
	public int tc;
	public int tn;
	public int tb;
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
		// Holding Fire1 while hovered, or ], raises the count only while it is between 0 and 239.
		if(mouseon!=0&&(Input.GetButton("Fire1"))&&timecount<240&&timecount>-1 ||Input.GetKey(KeyCode.RightBracket)&&timecount<240&&timecount>-1)
		{	
			tc=timecount;
			transform.Rotate(Vector3.up * Time.deltaTime*RotateSpeed);
			// The unsigned angle starts falling after 180, so a drop below the previous count is
			// read as the far half; for example, 170 after 175 becomes 190.
			timecount=(int)(Vector3.Angle(transform.forward,Vector3.forward));
			if((timecount-tc)<0){
				timecount=360-timecount;	
			}
			tn=timecount;
			GameObject.Find("Time").guiText.text=""+timecount;
		}
		if(mouseon!=0&&(Input.GetButton("Fire2"))&&timecount>0||Input.GetKey(KeyCode.LeftBracket)&&timecount>0)
		{
			tc=timecount;
			transform.Rotate(Vector3.up * Time.deltaTime*(-RotateSpeed));
			timecount=(int)(Vector3.Angle(transform.forward,Vector3.forward));
			// When turning back, a drop is mirrored the same way, but it is flipped back if the
			// mirrored value rose compared with the last stored count.
			if((timecount-tc)<0){
				timecount=360-timecount;
				tb=tn;
				tn=timecount;
				if((tn-tb)>0){
					timecount=360-timecount;
				}
			}
			GameObject.Find("Time").guiText.text=""+timecount;
		}
		// At 0, a fresh Fire2 or [ press turns the knob 100*RotateSpeed degrees (4000°, or 40°
		// modulo 360 with the default 40) and marks -1.
		if((mouseon!=0)&&(Input.GetButtonDown("Fire2"))&&timecount==0||Input.GetKeyDown(KeyCode.LeftBracket)&&timecount==0)
		{
			transform.Rotate(Vector3.up*100*(-RotateSpeed));
			timecount=-1;
			GameObject.Find("Time").guiText.text=""+timecount;
		}
		// From -1, Fire1 or ] undoes that jump and restores 0. The hold branch above skips -1
		// because it requires the count to be above -1.
		if((mouseon!=0)&&(Input.GetButtonDown("Fire1"))&&timecount==-1||Input.GetKeyDown(KeyCode.RightBracket)&&timecount==-1)
		{
			transform.Rotate(Vector3.up*100*RotateSpeed);
			timecount=0;
			GameObject.Find("Time").guiText.text=""+timecount;
		}
	}
}
