// Plays the Unity player's part: builds the two scenes from the scripts in src/ (in place of the
// scene files) and plays the lines typed on standard input as frames.
using System;
using System.Linq;
using UnityEngine;

public static class Player
{
	// The level loader: scene 0 is the help screen, scene 1 the fan. Scripts that set a flag come
	// before the scripts that read it, so a press shows in the same frame.
	public static void Build(int scene)
	{
		if (scene == 0)
		{
			Add<color>("Text").guiText.text = "= - speed, [ ] timer, i o tilt, l swing, p colour";
			Add<OK>("OK");
			Add<Exit>("Exit");
			return;
		}
		Add<time>("Time");
		Add<level>("Level");
		Add<leftknob>("Speed");
		Add<rightknob>("Timer").gameObject.AddComponent<clock>();
		Add<upbutton>("Up");
		Add<downbutton>("Down");
		Add<colorbutton>("Colour");
		Add<ytbutton>("Swing");
		var fan = Add<colorcontrol>("Fan");
		Add<shanye>("Blades");
		Add<updown>("Head").gameObject.AddComponent<yaotou>();
		var camera = Add<cameracontrol>("Camera");
		camera.lookAtTarget = fan.transform;
		camera.transform.position = new Vector3(-3, 0, 0);
		Add<Help>("Help").guiText.text = "Help";
		Add<Exit>("Exit");
	}

	static T Add<T>(string name) where T : MonoBehaviour, new() => new GameObject(name).AddComponent<T>();

	static void Main()
	{
		Application.loader = Build;
		Application.LoadLevel(0);
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine()) != null)
		{
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
			int frames;
			if (words.Count > 0 && int.TryParse(words[0], out frames))
				words.RemoveAt(0);
			else
				frames = 1;
			var over = words.LastOrDefault(w => GameObject.Find(w) != null);
			var keys = words.Where(w => w != over).ToList();
			for (int i = 0; i < frames && !Application.hasQuit; i++)
				Application.Frame(keys, GameObject.Find(over));
			Console.WriteLine(Application.hasQuit ? "quit" : State(over));
		}
	}

	static string State(string over)
	{
		var s = "scene " + Application.loadedLevel;
		if (Application.loadedLevel == 1)
		{
			var blades = GameObject.Find("Blades");
			var head = GameObject.Find("Head");
			var spin = blades.animation["xuanzhuan"];
			s += $"  Level {Text("Level")}  Time {Text("Time")}  blades {(spin.enabled ? "on x" + spin.speed.ToString("0.##") : "off")}"
				+ $"  volume {blades.audio.volume:0.###}  swing {(head.animation["yaotou"].enabled ? "on" : "off")}"
				+ $"  tilt {head.GetComponent<updown>().dcount}  fan {Name(GameObject.Find("Fan").renderer.material.color)}"
				+ $"  camera {GameObject.Find("Camera").transform.position}";
		}
		var o = GameObject.Find(over);
		if (o != null)
			s += $"  pointer {over} {Name(o.guiText.text != "" ? o.guiText.material.color : o.renderer.material.color)}";
		return s;
	}

	static string Text(string name) => GameObject.Find(name).guiText.text;

	static string Name(Color c) =>
		typeof(Color).GetProperties().FirstOrDefault(p => p.GetMethod.IsStatic && c.Equals(p.GetValue(null)))?.Name ?? c.ToString();
}
