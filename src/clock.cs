/*
 * Every half second, lowers the shared rightknob.timecount by one while it is above 0, shows it in
 * the "Time" text, and turns this object a small step back.
 */
using UnityEngine;

public class clock : MonoBehaviour {
	public int pal;
	void Start () {
		InvokeRepeating("sub",0,0.5f);
	}
	void sub () {
		if(rightknob.timecount>0){	
			rightknob.timecount-=1;		
			GameObject.Find("Time").guiText.text=""+rightknob.timecount;		
			pal=(int)Vector3.Angle(transform.forward,Vector3.forward);
			// Vector3.Angle gives 0–180 only, so the count is checked against both pal and
			// 360-pal; turning stops within 2 of either, or at angle 0.
			if(Mathf.Abs(pal-rightknob.timecount)>2&&pal!=0&&Mathf.Abs(360-pal-rightknob.timecount)>2){
				transform.Rotate(Vector3.up * Time.deltaTime*(-60));
			}
		}
	}
}
