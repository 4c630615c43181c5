// A plain stand-in for the Unity engine, which no registry serves: the members the scripts and the
// example call. It has no frames: the caller sends Start and Update and sets Time.deltaTime, and
// Destroy removes at once. Input reads each axis, unsmoothed, from the environment variable of its
// name; Debug and the GUI write to the console.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Numerics = System.Numerics;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// A GameObject passed here fails the cast and throws, whereas Unity destroys the whole
		/// object.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Component component = (Component)obj;
			component.gameObject.components.Remove(component);
		}

		/// <summary>
		/// Only null gives false here; Unity also gives false for an object that has already been
		/// destroyed.
		/// </summary>
		public static implicit operator bool(Object obj)
		{
			return obj != null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return GetComponent<Transform>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Quaternion localRotation = Quaternion.identity;
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject()
		{
			AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		private Component AddComponent(Type type)
		{
			foreach(RequireComponent required in type.GetCustomAttributes<RequireComponent>(true))
			{
				if(!components.Any(required.type.IsInstanceOfType))
				{
					AddComponent(required.type);
				}
			}
			// Awake and OnEnable are not called here, whereas Unity calls them during
			// AddComponent.
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		public void SendMessage(string methodName)
		{
			foreach(Component component in components.ToArray())
			{
				// A component without the method is skipped silently, whereas Unity by default
				// logs an error when no component receives the message.
				component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
			}
		}
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent(Type requiredComponent)
		{
			type = requiredComponent;
		}
	}

	public record struct Vector2(float x, float y)
	{
		public static float Distance(Vector2 a, Vector2 b)
		{
			return MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
		}
	}

	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }

		public Vector3 normalized
		{
			get
			{
				float length = Distance(this, new Vector3());
				return length > 0 ? new Vector3(x / length, y / length, z / length) : new Vector3();
			}
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator -(Vector3 a)
		{
			return new Vector3(-a.x, -a.y, -a.z);
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		// Leaves out normalized, which would print itself forever.
		private bool PrintMembers(StringBuilder builder)
		{
			builder.Append("x = " + x + ", y = " + y + ", z = " + z);
			return true;
		}
	}

	// a * b turns by b, then by a.
	public record struct Quaternion(float x, float y, float z, float w)
	{
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			Numerics.Vector3 unitAxis = Numerics.Vector3.Normalize(new Numerics.Vector3(axis.x, axis.y, axis.z));
			return From(Numerics.Quaternion.CreateFromAxisAngle(unitAxis, angle * MathF.PI / 180));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return From(a.ToNumerics() * b.ToNumerics());
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			return From(Numerics.Quaternion.Slerp(a.ToNumerics(), b.ToNumerics(), Mathf.Clamp(t, 0, 1)));
		}

		private Numerics.Quaternion ToNumerics()
		{
			return new Numerics.Quaternion(x, y, z, w);
		}

		private static Quaternion From(Numerics.Quaternion q)
		{
			return new Quaternion(q.X, q.Y, q.Z, q.W);
		}
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Input
	{
		public static float GetAxis(string axisName)
		{
			return GetAxisRaw(axisName);
		}

		public static float GetAxisRaw(string axisName)
		{
			string value = Environment.GetEnvironmentVariable(axisName);
			return value == null ? 0 : float.Parse(value, CultureInfo.InvariantCulture);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine("Warning: " + message);
		}
	}

	public record struct Color(float r, float g, float b, float a)
	{
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
	}

	public static class GUI
	{
		public static Color contentColor = Color.white;
		public static Color backgroundColor = Color.white;
	}

	public static class GUILayout
	{
		/// <summary>
		/// The text always comes back unchanged, since nothing can edit it, while Unity returns the
		/// text as the user edited it.
		/// </summary>
		public static string TextField(string text)
		{
			Console.WriteLine(text + " (" + GUI.contentColor + " on " + GUI.backgroundColor + ")");
			return text;
		}
	}
}
