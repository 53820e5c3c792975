/*
 * Sets this object's GUIText material to black when it wakes.
 */
using UnityEngine;

public class color : MonoBehaviour {
	public void Awake(){
		guiText.material.color=Color.black;
	}
}
