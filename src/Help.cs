/*
 * A green text label that turns red while hovered and loads scene 0 when the mouse is released
 * over it.
 */
using UnityEngine;

public class Help : MonoBehaviour {
	 public void OnMouseEnter(){
		guiText.material.color=Color.red;
	 }
	public void OnMouseExit (){
		guiText.material.color=Color.green;
	}
	
	public void OnMouseUp () {
		Application.LoadLevel(0);
	}
	public void Awake(){
		guiText.material.color=Color.green;
	}
}
