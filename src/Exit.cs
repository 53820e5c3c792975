/*
 * Turns the object red while the cursor is over it, white when it leaves, and quits the
 * application on click.
 */
using UnityEngine;

public class Exit : MonoBehaviour {
	public void OnMouseEnter(){
		renderer.material.color=Color.red;
   }
   
	public void OnMouseExit (){
		renderer.material.color=Color.white;
	}
	
	public void OnMouseUp () {
		Application.Quit ();
	}
}
