/*
 * Starts the Time readout at 0 in black text.
 */
using UnityEngine;

public class time : MonoBehaviour 
{	
	public void Awake()
	{
		guiText.text=""+0;
		guiText.material.color=Color.black;
	}
}
