/*
 * Drives the scenes built by Player.Build through the stub engine frame by frame and checks the
 * menu, labels, knobs, countdown, blades, swing, tilt, colour and camera. Engine state and the
 * scripts' counters are static, so tests run one at a time and each begins with Load. Play holds
 * the given keys for each frame with the named object under the pointer, and Press and Click build
 * key presses and mouse clicks out of it.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FanTests
{
	static void Load(int scene)
	{
		// These counters are static, so they outlive LoadLevel and would carry over from the
		// previous test unless zeroed before the scene is built.
		leftknob.levelcount = rightknob.timecount = shanye.xz = ytbutton.yt = 0;
		colorbutton.cbutton = upbutton.ubutton = downbutton.dbutton = 0;
		Application.hasQuit = false;
		Application.loader = Player.Build;
		Application.LoadLevel(scene);
		// One frame lets every script that Build added get Start before a test presses anything.
		Play(1);
	}

	static void Play(int frames, string over = null, params string[] keys)
	{
		for (int i = 0; i < frames; i++)
			Application.Frame(keys, GameObject.Find(over));
	}

	// Released first, so each call is a new press, then held for one frame.
	static void Press(string key, string over = null)
	{
		Play(1, over);
		Play(1, over, key);
	}

	static void Click(string name)
	{
		// Fire1 is let go on the next frame with the pointer still on name, the frame in which the
		// stub sends OnMouseUp to that object.
		Press("Fire1", name);
		Play(1, name);
	}

	static GameObject Find(string name) => GameObject.Find(name);
	static string Text(string name) => Find(name).guiText.text;
	static int Time() => int.Parse(Text("Time"));

	[Fact]
	public void Menu()
	{
		Load(0);
		Play(1, "OK");
		Assert.Equal(Color.red, Find("OK").renderer.material.color);
		Play(1);
		Assert.Equal(Color.white, Find("OK").renderer.material.color);
		Click("OK");
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(Find("Speed"));
		Click("Help");
		Assert.Equal(0, Application.loadedLevel);
		Assert.NotNull(Find("OK"));
	}

	[Fact]
	public void Quit()
	{
		Load(0);
		Click("Exit");
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void LabelsAtLoad()
	{
		Load(0);
		Assert.Equal(Color.black, Find("Text").guiText.material.color);
		Load(1);
		foreach (var name in new[] { "Level", "Time" })
		{
			Assert.Equal("0", Text(name));
			Assert.Equal(Color.black, Find(name).guiText.material.color);
		}
		Assert.Equal(Color.green, Find("Help").guiText.material.color);
	}

	[Fact]
	public void SpeedKnob()
	{
		Load(1);
		for (int i = 0; i < 4; i++)
			Press("=");
		Assert.Equal("3", Text("Level"));
		for (int i = 0; i < 4; i++)
			Press("-");
		Assert.Equal("0", Text("Level"));
		Press("Fire1", "Speed");
		Assert.Equal("1", Text("Level"));
		Press("Fire2", "Speed");
		Assert.Equal("0", Text("Level"));
	}

	[Fact]
	public void TimerKnob()
	{
		Load(1);
		// At 0.02 seconds a frame, 40 frames holding ] is 0.8 seconds; the label must match the
		// knob's angle from forward in degrees, rounded down or one less.
		Play(40, null, "]");
		var knob = (int)Vector3.Angle(Find("Timer").transform.forward, Vector3.forward);
		Assert.InRange(Time(), 25, 32);
		Assert.InRange(Time(), knob - 1, knob);
		Play(300, null, "]");
		Assert.InRange(Time(), 230, 242);
		Play(20, null, "[");
		Assert.InRange(Time(), 215, 229);
		Play(400, null, "[");
		Assert.Equal(0, Time());
		Press("[");
		Assert.Equal(-1, Time());
		Press("]");
		Assert.Equal(0, Time());
		Play(10, null, "]");
		Assert.InRange(Time(), 0, 8);
	}

	[Fact]
	public void Countdown()
	{
		Load(1);
		Play(30, null, "]");
		var start = Time();
		// 250 frames are 5 seconds of Time.time, and 1000 more are 20 seconds, enough to run the
		// count down to 0.
		Play(250);
		Assert.InRange(start - Time(), 9, 11);
		Play(1000);
		Assert.Equal(0, Time());
	}

	[Fact]
	public void Blades()
	{
		Load(1);
		var blades = Find("Blades");
		var spin = blades.animation["xuanzhuan"];
		Press("=");
		Play(30, null, "]");
		Assert.True(spin.enabled);
		// Level 1 gives spin speed 0.6 and volume one third; level 2 doubles both.
		Assert.Equal(0.6f, spin.speed, 3);
		Assert.Equal(0.333f, blades.audio.volume, 3);
		Press("=");
		Assert.Equal(1.2f, spin.speed, 3);
		Assert.Equal(0.666f, blades.audio.volume, 3);
		Press("-");
		Press("-");
		Assert.False(spin.enabled);
		Assert.Equal(0f, blades.audio.volume);
		Press("=");
		Assert.True(spin.enabled);
		// 20 seconds let the timer set by 30 frames of ] run out, which stops and silences the
		// blades until [ is pressed.
		Play(1000);
		Assert.False(spin.enabled);
		Assert.Equal(0f, blades.audio.volume);
		Press("[");
		Assert.True(spin.enabled);
	}

	[Fact]
	public void Swing()
	{
		Load(1);
		var button = Find("Swing").transform;
		var head = Find("Head").animation["yaotou"];
		var up = button.position.y;
		Press("l");
		Assert.True(button.position.y < up);
		Assert.False(head.enabled);
		Press("=");
		// The head swings only once a speed level and the timer are set; a second l raises the
		// button back and stops it.
		Press("[");
		Assert.True(head.enabled);
		Press("l");
		Assert.Equal(up, button.position.y, 4);
		Assert.False(head.enabled);
	}

	[Fact]
	public void Tilt()
	{
		Load(1);
		var head = Find("Head").GetComponent<updown>();
		Play(100, null, "i");
		Assert.Equal(15, head.dcount);
		Assert.Equal(0.49f, Find("Up").transform.position.y);
		Play(1);
		Assert.Equal(0.517f, Find("Up").transform.position.y);
		Play(200, null, "o");
		Assert.Equal(-15, head.dcount);
		Assert.Equal(0.49f, Find("Down").transform.position.y);
		Play(1);
		Assert.Equal(0.517f, Find("Down").transform.position.y);
	}

	[Fact]
	public void Colour()
	{
		Load(1);
		var fan = Find("Fan").renderer.material;
		foreach (var next in new[] { Color.green, Color.yellow, Color.red, Color.white, Color.black, Color.blue })
		{
			Press("p");
			Assert.Equal(next, fan.color);
		}
		// p is still held from the last Press, so Input reports no new press in these ten frames
		// and blue must stay.
		Play(10, null, "p");
		Assert.Equal(Color.blue, fan.color);
	}

	[Fact]
	public void Camera()
	{
		Load(1);
		var camera = Find("Camera").transform;
		foreach (var away in new[] { new Vector3(19, 0, 5), new Vector3(5, 0, -19), new Vector3(1, 0, -1.5f) })
		{
			camera.position = away;
			Play(1);
			Assert.Equal(new Vector3(-3, 0, 0), camera.position);
		}
		// This position is kept, and the camera turns to the fan at the origin, direction (-10, 0,
		// 1); the three positions above are sent back to (-3, 0, 0).
		camera.position = new Vector3(10, 0, -1);
		Play(1);
		Assert.Equal(new Vector3(10, 0, -1), camera.position);
		Assert.True(Vector3.Angle(camera.forward, new Vector3(-10, 0, 1)) < 0.1f);
	}
}
