/*
 * Keeps the camera aimed at a target every frame and moves it back to x -3, z 0 when it leaves the
 * allowed ring around the origin.
 */
using UnityEngine;

public class cameracontrol : MonoBehaviour {
	
	public Transform lookAtTarget;

	public void Update () {
		transform.LookAt(lookAtTarget);
		// The position is kept only inside the ±18 box and outside the central ±1.6 square, so (5,
		// y, 0) stays while (0.5, y, 0.5) or (20, y, 0) is moved; y is never changed.
		if(Mathf.Abs(transform.position.x)<=18 && Mathf.Abs(transform.position.z)<=18){
			if(Mathf.Abs(transform.position.x)>=1.6f){
				return;
			}
			if(Mathf.Abs(transform.position.z)>=1.6f){
				return;
			}
		}
		var pos = transform.position;
		pos.x = -3;
		pos.z = 0;
		transform.position = pos;
	}
}
