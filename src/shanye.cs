/*
 * Runs the xuanzhuan animation at 0.6×levelcount speed while level and time are both nonzero, and
 * publishes that as xz.
 */
using UnityEngine;

public class shanye : MonoBehaviour 
{
	public static int xz;
	public void Update()
	{
		animation["xuanzhuan"].layer = 1;
		if ((leftknob.levelcount!=0)&&(rightknob.timecount!=0))
		{
			animation.Play("xuanzhuan");
			animation["xuanzhuan"].speed = leftknob.levelcount*0.6f;
			xz=1;
		
		}
		else 
		{
			animation.Stop("xuanzhuan");
			xz=0;
		}	
		// Level 3 gives volume 0.999, and a stopped animation gives 0.
		audio.volume=xz*leftknob.levelcount*0.333f;
	}
}
