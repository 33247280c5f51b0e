// Stand-in for Unity's UnityEngine assembly (Unity is an engine and is not rebuilt here): the
// scene objects and components that the game's scripts call, and what a program needs to build
// a scene. Engine.cs steps it. Only called members are here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		// Copies the GameObject (or a component's GameObject) with all its components into the
		// scene. Fields of the copies that point at the original or its components point at the
		// copy's own, as Unity does.
		public static Object Instantiate(Object original)
		{
			GameObject from = original as GameObject ?? ((Component)original).gameObject;
			var copy = new GameObject(from.name + "(Clone)") { tag = from.tag };
			var map = new Dictionary<object, object> { [from] = copy };
			copy.components.Clear();
			foreach (Component component in from.components)
			{
				var clone = (Component)component.MemberwiseClone();
				if (clone is MonoBehaviour behaviour)
				{
					behaviour.started = false;
				}
				map[component] = clone;
				copy.components.Add(clone);
			}
			foreach (Component clone in copy.components)
			{
				for (Type type = clone.GetType(); type != typeof(Object); type = type.BaseType)
				{
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = field.GetValue(clone);
						if (value != null && map.TryGetValue(value, out object mapped))
						{
							field.SetValue(clone, mapped);
						}
					}
				}
			}
			return (Object)map[original];
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate(original);
			Transform transform = copy is GameObject gameObject ? gameObject.transform : ((Component)copy).transform;
			transform.position = position;
			transform.rotation = rotation;
			return copy;
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			if (obj != null)
			{
				Engine.destroyed.Add(obj);
			}
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();

		public string tag = "Untagged";

		// A new GameObject is in the scene, as in Unity; a prefab is one taken out of Engine.scene.
		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform => GetComponent<Transform>();

		public Renderer renderer => GetComponent<Renderer>();

		public Light light => GetComponent<Light>();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public void SendMessage(string methodName)
		{
			Send(methodName);
		}

		internal void Send(string methodName, params object[] args)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
			{
				behaviour.Call(methodName, args);
			}
		}

		public static GameObject Find(string name)
		{
			return Engine.scene.FirstOrDefault(gameObject => gameObject.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.scene.Where(gameObject => gameObject.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name
		{
			get => gameObject.name;
			set => gameObject.name = value;
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print(object message)
		{
			Debug.Log(message);
		}

		// Messages are found by name, as Unity does; a behaviour without the method ignores it.
		internal void Call(string methodName, params object[] args)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(this, method.GetParameters().Length == 0 ? null : args);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Vector3 eulerAngles;

		public Vector3 localScale = new Vector3(1, 1, 1);

		public Quaternion rotation
		{
			get => new Quaternion { eulerAngles = eulerAngles };
			set => eulerAngles = value.eulerAngles;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Light : Component
	{
		public float intensity;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Collider : Component
	{
	}

	public class Rigidbody : Component
	{
		internal float velocity;

		internal GameObject restingOn;
	}

	public class Collision
	{
		public GameObject gameObject;
	}
}
