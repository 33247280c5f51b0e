// Does the engine's part for the game's scripts: builds the scene they expect (blank
// placeholders, no art), reads one command a line, runs frames and shows the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// Builds the scene, turns text commands into frames of input and renders the scene as lines of
/// text. Show looks up every title by name, so Build must have run before Run or Show.
/// </summary>
public static class Program
{
	// Every title name that GUIScript hides and shows again.
	public static string[] Titles = ("Area Arrange BLocks favor In In1 marked Scale The The1 Tip To Your your"
		+ " a_21 b_2 c_3 d_5 g_2 h_9 i_13 k_6 l_5 n_12 o_12 o_13 s_10 s_11 w_3 a_6 e_3 e_4 l_1 n_1 O_1 p_1 r_1 y_1 a_7 e_5 l_2"
		+ " o_1 p_2 r_2 T_1 w_2 y_2 E_1 i_1 t_1 x_1 C_1 d_1 e_6 i_2 r_3 s_1 t_2").Split(' ')
		.Select(name => name.Contains('_') ? "Trim_Char_" + name + "_1" : name).ToArray();

	// The scripts' statics as a new start of the game has them, read at the first Build.
	static Dictionary<FieldInfo, object> declared;

	// Loads the scene as a new start of the game does: the engine's state and the scripts'
	// statics back to their start. Returns Main Camera.
	public static GameObject Build()
	{
		// Reset comes first because it empties Engine.scene, so the objects made below are the
		// whole scene; it also puts time, gravity, the cursor and the quit flag back at their
		// start.
		Engine.Reset();
		// Filled only on the first call, so it holds the values the statics had before any frame
		// ran. Each later Build writes those same values back, which lets every test start a match
		// alike.
		declared ??= typeof(GUIScript).Assembly.GetTypes().SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.ToDictionary(field => field, field => field.GetValue(null));
		foreach (var field in declared)
		{
			field.Key.SetValue(null, field.Value);
		}
		// The camera carries GUIScript and is returned so that callers can reach the dropper and
		// timer templates stored on it.
		var camera = new GameObject("Main Camera");
		var gui = camera.AddComponent<GUIScript>();
		camera.AddComponent<GravityControl>();
		var light = new GameObject("Light1");
		light.AddComponent<Light>().intensity = 1;
		light.AddComponent<flickering>();
		// The ground spans x -7 to 7 and has its top at 9, so a unit cube resting on it, as
		// Engine.Step places it, has its centre at y 9.5.
		var ground = new GameObject("Ground") { tag = "Null Change" };
		ground.AddComponent<Collider>();
		ground.transform.position = new Vector3(0, 8.5f, 0);
		ground.transform.localScale = new Vector3(14, 1, 1);
		// Renderers start enabled, and Show counts the enabled ones.
		foreach (string name in Titles)
		{
			new GameObject(name).AddComponent<Renderer>();
		}

		// Cubes are prefabs, so they stay outside the scene: they neither fall nor show, and the
		// droppers keep them as the template to copy.
		GameObject cube1 = Cube("P1"), cube2 = Cube("P2");
		// A limit of 6.5 plus half a unit cube reaches 7, the ground's half-width, so a cube
		// dropped at either limit still lands on the ground.
		Action<MouseControl> mouse = control => { control.sensitivityX = 50; control.minimumX = -6.5f; control.maximumX = 6.5f; };
		// Both player-one droppers share the mouse set-up, the P1 template and player number 0;
		// player two's droppers get the P2 template and number 1.
		gui.Dropper1 = Dropper("Dropper1", cube1, 0, mouse);
		gui.Dropper1AI = Dropper("Dropper1AI", cube1, 0, mouse);
		gui.Dropper2 = Dropper<KeyboardControl>("Dropper2", cube2, 1, control => { control.sensitivityX = 10; control.minimumX = -6.5f; control.maximumX = 6.5f; });
		gui.Dropper2AI = Dropper<AIScript>("Dropper2AI", cube2, 1, control => control.ability = 10);
		// This is a prefab, so the label appears only once a copy is put into the scene, and that
		// copy's text starts as Black Turn.
		GameObject turnTimer = Prefab("TurnTimer");
		turnTimer.AddComponent<TextMesh>().text = "Black Turn";
		turnTimer.AddComponent<TurnLabel>();
		gui.TurnTimer = turnTimer.transform;
		GameObject timer = Prefab("Timer");
		// CritTimerText gets, through foo, the TextMesh on its own object.
		timer.AddComponent<CritTimerText>().foo = timer.AddComponent<TextMesh>();
		gui.Timer = timer.transform;
		GameObject zones = Prefab("ScoreZone1");
		zones.AddComponent<ScoreZoneScript>();
		// This second ScoreZoneScript differs from the first only in having zone set to 1.
		zones.AddComponent<ScoreZoneScript>().zone = 1;
		gui.ScoreZone1 = zones.transform;
		GameObject zones2 = Prefab("ScoreZone2");
		zones2.AddComponent<ScoreZoneRectScript>();
		zones2.AddComponent<ScoreZoneCircScript>();
		gui.ScoreZone2 = zones2.transform;
		return camera;
	}

	/// <summary>
	/// The GameObject constructor adds the object to Engine.scene. Taking it out again keeps it out
	/// of Frame, physics, Find and Show until Instantiate copies it back in.
	/// </summary>
	static GameObject Prefab(string name)
	{
		var prefab = new GameObject(name);
		Engine.scene.Remove(prefab);
		return prefab;
	}

	/// <summary>
	/// Each dropper is made at height 19. The control component is added before DropScript, so it
	/// comes first in the component list and therefore first in each frame's Update order.
	/// </summary>
	static Transform Dropper<T>(string name, GameObject cube, int playerNum, Action<T> setUp) where T : Component, new()
	{
		GameObject dropper = Prefab(name);
		dropper.transform.position = new Vector3(0, 19, 0);
		setUp(dropper.AddComponent<T>());
		var drop = dropper.AddComponent<DropScript>();
		drop.playerNum = playerNum;
		drop.newObject = cube;
		return dropper.transform;
	}

	static GameObject Cube(string tag)
	{
		// The tag P1 or P2 is what Show and the tests look for, and copies made from this cube
		// keep it.
		GameObject cube = Prefab("cube " + tag);
		cube.tag = tag;
		cube.AddComponent<Renderer>();
		cube.AddComponent<Rigidbody>();
		cube.AddComponent<Collider>();
		cube.AddComponent<ZFix>();
		cube.AddComponent<ColorChangerScript>().self = cube;
		return cube;
	}

	// Runs one command; false, running nothing, for a line it does not know.
	public static bool Run(string line)
	{
		// Runs of spaces are ignored. An empty or blank line has no first word, so it matches no
		// case and returns false.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float x = 0, y = 0;
		int frames = 1;
		switch (words.FirstOrDefault())
		{
			// If a guard fails, control falls through to return false and no frame runs. The input
			// lambda captures x and y.
			case "click" when words.Length == 3 && float.TryParse(words[1], out x) && float.TryParse(words[2], out y):
				Frames(1, frame => { Input.mousePosition = new Vector3(x, y, 0); Input.fire1Down = true; });
				return true;
			case "mouse" when words.Length == 2 && float.TryParse(words[1], out x):
				Frames(1, frame => Input.mouseX = x);
				return true;
			// Because && binds before ||, N is parsed only when there are three words; otherwise
			// frames stays 1. The key is held on every frame but counts as down only on the first,
			// so "key a 10" is ten frames of a held.
			case "key" when words.Length == 2 || words.Length == 3 && int.TryParse(words[2], out frames):
				Frames(frames, frame => { Input.keysHeld.Add(words[1]); if (frame == 0) Input.keysDown.Add(words[1]); });
				return true;
			// A count of zero or less runs no frame but still returns true.
			case "wait" when words.Length == 2 && int.TryParse(words[1], out frames):
				Frames(frames, frame => { });
				return true;
		}
		return false;
	}

	static void Frames(int count, Action<int> input)
	{
		// The loop stops early once Quit has been requested, so no further frames run after Exit.
		for (int frame = 0; frame < count && !Application.quitRequested; frame++)
		{
			input(frame);
			Engine.Frame();
			// Input lasts only one frame: it is cleared after each frame, so a click or mouse move
			// is never repeated in later frames.
			Input.fire1Down = false;
			Input.mouseX = 0;
			Input.keysHeld.Clear();
			Input.keysDown.Clear();
		}
	}

	// What the player sees after the last frame.
	public static string Show()
	{
		// Only objects in Engine.scene are listed, so prefabs never show. GUI.drawn holds what the
		// last frame's OnGUI calls drew.
		var screen = new StringBuilder($"time {Time.time:0.00}\n");
		GUI.drawn.ForEach(drawn => screen.Append(drawn + "\n"));
		foreach (GameObject gameObject in Engine.scene)
		{
			var text = gameObject.GetComponent<TextMesh>();
			if (text != null)
			{
				screen.Append($"text {gameObject.name}: {text.text}\n");
			}
			if (gameObject.tag == "P1" || gameObject.tag == "P2")
			{
				screen.Append($"cube {gameObject.tag} x {gameObject.transform.position.x:0.##} y {gameObject.transform.position.y:0.##}\n");
			}
		}
		int shown = Titles.Count(name => GameObject.Find(name).renderer.enabled);
		return screen.Append($"titles shown: {shown} of {Titles.Length}\ncursor {(Screen.showCursor ? "shown" : "hidden")}\n").ToString();
	}

	public static void Main()
	{
		// One frame runs before the first screen is shown, so OnGUI has already drawn the menu.
		Build();
		Frames(1, frame => { });
		Console.Write(Show());
		string line;
		// The loop ends on Quit or at the end of input, where ReadLine returns null.
		while (!Application.quitRequested && (line = Prompt()) != null)
		{
			Console.Write(Run(line) ? Show() : $"unknown command: {line} (click X Y, mouse DX, key K [N], wait N)\n");
		}
	}

	static string Prompt()
	{
		Console.Write("> ");
		return Console.ReadLine();
	}
}
