/*
 * Plays the yaotou animation only while ytbutton.yt and shanye.xz are both 1.
 */
using UnityEngine;
public class yaotou : MonoBehaviour 
{
	public void Update()
	{
		animation["yaotou"].layer = 1;
		if (ytbutton.yt==1&&shanye.xz==1)
		{
			animation.Play("yaotou");
		}
		else
		{
			animation.Stop("yaotou");
		}	
	}
}
