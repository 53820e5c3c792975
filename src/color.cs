using UnityEngine;

public class color : MonoBehaviour {
	/// <summary>
	/// Main is not a Unity message in C#, so nothing calls this automatically.
	/// </summary>
	public void Main(){
		guiText.material.color=Color.black;
	}
}
