/*
 * A hold button. dbutton is 1 in every frame that the left mouse button is held over it, or that O
 * is held, and updown reads it.
 */
using UnityEngine;
public class downbutton : MonoBehaviour 
{
	public int mouseon;
	public static int  dbutton;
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
	public void Update()
	{
		// GetButton and GetKey report held state, so the button stays down at y 0.490 while held
		// and rises to 0.517 otherwise.
		if ((mouseon!=0&&(Input.GetButton("Fire1")))||Input.GetKey(KeyCode.O))
		{
			Vector3 pos = transform.position;
			pos.y = 0.490f;
			transform.position = pos;
			dbutton=1;
		}
		else
		{
			Vector3 pos = transform.position;
			pos.y = 0.517f;
			transform.position = pos;
			dbutton=0;
		}
	}

}
