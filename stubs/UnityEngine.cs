// Stand-in for the Unity engine: the members the scripts call, and a frame loop.
global using System.Numerics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum Space { World, Self }

	public class GameObject
	{
		public static List<GameObject> scene = new();
		public string name;
		public bool activeSelf = true;
		public Transform transform = new();
		List<Component> components = new();

		public GameObject(string name = null) { this.name = name; scene.Add(this); }
		/// <summary>
		/// Only sets the flag; Unity would also call OnEnable or OnDisable.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;
		public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		/// <summary>
		/// Returns inactive objects too, unlike Unity, whose Find returns only active ones.
		/// </summary>
		public static GameObject Find(string name) => scene.Find(g => g.name == name);

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			foreach (var g in scene.ToArray())
				foreach (var c in g.components.OfType<MonoBehaviour>().ToArray())
					if (g.activeSelf && scene.Contains(g)) c.Tick();
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		/// <summary>
		/// Removes the object at once, while Unity waits until the current frame's updates finish.
		/// </summary>
		public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);
	}

	public class MonoBehaviour : Component
	{
		bool started;

		internal void Tick()
		{
			if (!started) Call("Start");
			started = true;
			if (gameObject.activeSelf) Call("Update");
		}

		void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.Identity;
		/// <summary>
		/// With no parent hierarchy here, localPosition is the same field as position.
		/// </summary>
		public Vector3 localPosition { get => position; set => position = value; }

		public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
		{
			var e = eulers * MathF.PI / 180;
			var r = Quaternion.CreateFromYawPitchRoll(e.Y, e.X, e.Z);
			rotation = relativeTo == Space.World ? r * rotation : rotation * r;
		}
	}

	public class RectTransform : Transform { public Vector2 anchorMax { get; set; } }
	public class CanvasGroup : Component { public float alpha { get; set; } = 1; }

	public class AudioSource : Component
	{
		public float volume { get; set; } = 1;
		public bool isPlaying;
		public void Play() => isPlaying = true;
	}

	public static class Vector3Extensions
	{
		extension(Vector3)
		{
			public static Vector3 Scale(Vector3 a, Vector3 b) => a * b;

			public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 velocity, float smoothTime)
			{
				float w = 2 / smoothTime, dt = Time.deltaTime, e = MathF.Exp(-w * dt);
				var k = (velocity + w * (current - target)) * dt;
				velocity = (velocity - w * k) * e;
				return target + (current - target + k) * e;
			}
		}
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
		public static float InverseLerp(float a, float b, float value) => Math.Clamp((value - a) / (b - a), 0, 1);
	}

	public static class Time { public static float deltaTime; }

	public static class Random
	{
		static System.Random r = new();

		public static Vector3 onUnitSphere => Vector3.Transform(Vector3.UnitZ, Quaternion.CreateFromYawPitchRoll(r.NextSingle() * MathF.Tau, MathF.Asin(r.NextSingle() * 2 - 1), 0));
	}

	public class HideInInspector : Attribute { }
	public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	public class ContextMenu(string itemName) : Attribute { public string menuItem = itemName; }
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text { get; set; } }
}
