// Stand-in for Unity's UnityEngine assembly (Unity is an engine and is not rebuilt here): the
// engine's services that the game's scripts call, and Engine, which runs one frame of the scene
// in Unity's order with a plain physics step (falling and resting, no rotation, no sliding).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> scene = new List<GameObject>();

		internal static List<Object> destroyed = new List<Object>();

		// Empties the scene and puts the engine's state back to its start, as a new player does.
		public static void Reset()
		{
			scene.Clear();
			destroyed.Clear();
			Time.time = 0;
			Physics.gravity = new Vector3(0, -9.81f, 0);
			Screen.showCursor = true;
			Application.quitRequested = false;
			GUI.color = new Color { a = 1 };
			GUI.drawn.Clear();
		}

		public static void Frame()
		{
			List<MonoBehaviour> behaviours = scene.SelectMany(gameObject => gameObject.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour behaviour in behaviours.Where(behaviour => !behaviour.started).ToList())
			{
				behaviour.started = true;
				behaviour.Call("Start");
			}
			behaviours.ForEach(behaviour => behaviour.Call("Update"));
			Step();
			GUI.drawn.Clear();
			GUI.tooltip = "";
			behaviours.ForEach(behaviour => behaviour.Call("OnGUI"));
			foreach (Object obj in destroyed)
			{
				if (obj is GameObject gameObject)
				{
					scene.Remove(gameObject);
				}
				else
				{
					((Component)obj).gameObject.components.Remove((Component)obj);
				}
			}
			destroyed.Clear();
			Time.time += Time.deltaTime;
		}

		// A body falls until its bottom reaches the top of a collider below it whose x-extent
		// overlaps its own; it rests there, and a new contact sends OnCollisionEnter to both.
		// Objects destroyed in this frame take no more part.
		static void Step()
		{
			foreach (GameObject body in scene.Where(gameObject => gameObject.GetComponent<Rigidbody>() != null).ToList())
			{
				if (destroyed.Contains(body))
				{
					continue;
				}
				var rigidbody = body.GetComponent<Rigidbody>();
				Transform transform = body.transform;
				rigidbody.velocity += Physics.gravity.y * Time.deltaTime;
				float bottom = transform.position.y + rigidbody.velocity * Time.deltaTime - transform.localScale.y / 2;
				GameObject below = null;
				foreach (GameObject other in scene.Where(gameObject => gameObject.GetComponent<Collider>() != null && !destroyed.Contains(gameObject)))
				{
					Transform under = other.transform;
					float top = under.position.y + under.localScale.y / 2;
					if (under.position.y < transform.position.y && top > bottom && Mathf.Abs(under.position.x - transform.position.x) < (under.localScale.x + transform.localScale.x) / 2)
					{
						below = other;
						bottom = top;
					}
				}
				transform.position.y = bottom + transform.localScale.y / 2;
				if (below == null)
				{
					rigidbody.restingOn = null;
					continue;
				}
				rigidbody.velocity = 0;
				if (rigidbody.restingOn != below)
				{
					rigidbody.restingOn = below;
					body.Send("OnCollisionEnter", new Collision { gameObject = below });
					below.Send("OnCollisionEnter", new Collision { gameObject = body });
				}
			}
		}
	}

	public static class Time
	{
		public static float time;

		public static float deltaTime => 0.02f;
	}

	public static class Physics
	{
		public static Vector3 gravity;
	}

	public static class Screen
	{
		public static int width => 800;

		public static int height => 600;

		public static bool showCursor;
	}

	public static class Debug
	{
		// Unity's log; here standard error.
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public enum RuntimePlatform
	{
		OSXWebPlayer,
		WindowsWebPlayer,
		LinuxPlayer
	}

	public static class Application
	{
		public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;

		// Set by Quit; the program stepping the frames ends after the frame.
		public static bool quitRequested;

		public static void Quit()
		{
			quitRequested = true;
		}
	}

	// Set each frame by the program that steps the frames.
	public static class Input
	{
		// The mouse as a screen point with the origin top left, as GUI reads it.
		public static Vector3 mousePosition;

		public static bool fire1Down;

		public static float mouseX;

		public static HashSet<string> keysHeld = new HashSet<string>();

		public static HashSet<string> keysDown = new HashSet<string>();

		public static bool GetButtonDown(string buttonName) => buttonName == "Fire1" && fire1Down;

		public static bool GetKey(string name) => keysHeld.Contains(name);

		public static bool GetKeyDown(string name) => keysDown.Contains(name);

		public static float GetAxis(string axisName) => axisName == "Mouse X" ? mouseX : 0;
	}

	public class GUIContent
	{
		public string text, tooltip;

		public GUIContent(string text, string tooltip)
		{
			this.text = text;
			this.tooltip = tooltip;
		}
	}

	public static class GUI
	{
		public static Color color;

		public static string tooltip = "";

		// What was drawn in the last frame, a line each; "invisible" when drawn with alpha 0.
		public static List<string> drawn = new List<string>();

		public static bool Button(Rect position, string text)
		{
			return Button(position, new GUIContent(text, ""));
		}

		public static bool Button(Rect position, GUIContent content)
		{
			drawn.Add("button " + content.text + " " + position + Seen());
			bool over = position.Contains(Input.mousePosition);
			if (over && content.tooltip != "")
			{
				tooltip = content.tooltip;
			}
			return over && Input.fire1Down;
		}

		public static void Label(Rect position, string text)
		{
			drawn.Add("label " + text + " " + position + Seen());
		}

		static string Seen() => color.a == 0 ? " invisible" : "";
	}
}
