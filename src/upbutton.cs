using UnityEngine;
public class upbutton : MonoBehaviour 
{
	public int mouseon;
	public static int  ubutton;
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
		// Held state, not a press edge, keeps the button at y 0.490 while held and 0.517
		// otherwise.
		if ((mouseon!=0&&(Input.GetButton("Fire1")))||Input.GetKey(KeyCode.I))
		{
			Vector3 pos = transform.position;
			pos.y = 0.490f;
			transform.position = pos;
			ubutton=1;
		}
		else
		{
			Vector3 pos = transform.position;
			pos.y = 0.517f;
			transform.position = pos;
			ubutton=0;
		}
	}

}
