/*
 * Red-on-hover, white-off button that loads scene 1 when the mouse is released over it.
 */
using UnityEngine;

public class OK : MonoBehaviour {
	public void OnMouseEnter()
	{
		renderer.material.color=Color.red;
	}
	public void OnMouseExit ()
	{
		renderer.material.color=Color.white;
	}
	public void OnMouseUp ()
	{
		Application.LoadLevel(1);
	}
}
