/*
 * Tilts this object about its local forward axis while upbutton or downbutton is held, and tracks
 * the signed tilt in dcount within about ±15.
 */
using UnityEngine;
public class updown : MonoBehaviour
{
	public int RotateSpeed=40;
	public int dcount;
	public int dc;
	public void Update () 
	{
		if (upbutton.ubutton==1&&dcount<15)
		{
			dc=dcount;
			transform.Rotate(Vector3.forward*Time.deltaTime*(-RotateSpeed));
			// The angle from world up is unsigned, so a fall against the previous value is read as
			// the other side and negated; from 0, an up step reading 3 keeps 3.
			dcount=(int)(Vector3.Angle(transform.up,Vector3.up));
			if((dcount-dc)<0)
			{
				dcount=-dcount;
			}
		}
		if (downbutton.dbutton==1&&dcount>-15)
		{
			dc=dcount;
			transform.Rotate(Vector3.forward * Time.deltaTime*(RotateSpeed));
			dcount=(int)(Vector3.Angle(transform.up,Vector3.up));
			if((dcount-dc)>0)
			{
				dcount=-dcount;
			}
		}

	}
}
