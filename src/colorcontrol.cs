/*
 * Cycles this renderer through six colors, one step for each frame in which colorbutton.cbutton is
 * set.
 */
using UnityEngine;

public class colorcontrol : MonoBehaviour {
	public int i;
	public void Update()
	{
		if(colorbutton.cbutton!=0)
		{
			// The index wraps after 5, so from the default 0 the first press gives green (1) and
			// the sixth gives blue (0) again.
			i+=1;
			i%=6;
			if(i==0)
			{
				renderer.material.color=Color.blue;
			}
			else if(i==1)
			{
				renderer.material.color=Color.green;
			}
			else if(i==2)
			{
				renderer.material.color=Color.yellow;
			}
			else if(i==3)
			{
				renderer.material.color=Color.red;
			}
			else if(i==4)
			{
				renderer.material.color=Color.white;
			}
				else if(i==5)
			{
				renderer.material.color=Color.black;
			}
		}

	}
}
