/*
 * A press button that publishes its state in the static cbutton, which colorcontrol reads.
 */
using UnityEngine;
public class colorbutton : MonoBehaviour 
{
	public int mouseon;
	public static int  cbutton;
	public int OnMouseEnter()
	{
		renderer.material.color=Color.red;
		mouseon=1;
		return mouseon;
	}
	public int OnMouseExit()
	{
		renderer.material.color=Color.white;
		mouseon=0;
		return mouseon;
	}
	public void Update()
	{
		// GetButtonDown and GetKeyDown are true only in the frame of the press, so cbutton is 1
		// for one frame per click or P press, and the button dips to y 0.540 only in that frame.
		if ((mouseon!=0&&(Input.GetButtonDown("Fire1")))||Input.GetKeyDown(KeyCode.P))
		{
			Vector3 pos = transform.position;
			pos.y = 0.540f;
			transform.position = pos;
			cbutton=1;
		}
		else
		{
			Vector3 pos = transform.position;
			pos.y = 0.575f;
			transform.position = pos;
			cbutton=0;
		}
	}
}
