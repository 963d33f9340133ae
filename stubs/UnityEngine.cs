// A plain stand-in for the engine (Unity), not the engine: only the members that src/ and example/ call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		/// <summary>
		/// Here the caller assigns this field before each frame, whereas Unity fills touches from
		/// the device and exposes them read-only.
		/// </summary>
		public static Touch[] touches = new Touch[0];
	}

	public static class Screen {
		public static int width, height;
	}

	public static class Time {
		public static float deltaTime;
	}

	public class GameObject {
		readonly List<Component> components = new List<Component>();
		internal readonly Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject() {
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		/// <summary>
		/// In this stub only the flag changes, whereas in Unity deactivating an object also stops
		/// its behaviours from receiving Update.
		/// </summary>
		public void SetActive(bool value) {
			activeSelf = value;
		}

		internal T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return gameObject.GetComponent<GUITexture>(); } }
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public class MonoBehaviour : Component {
		public static void print(object message) {
			Console.WriteLine(message);
		}
	}

	public class GUITexture : Component {
		public Rect pixelInset;
		public Color color;

		// True when the screen point lies inside pixelInset.
		public bool HitTest(Vector2 position) {
			return position.x >= pixelInset.x && position.x < pixelInset.x + pixelInset.width
				&& position.y >= pixelInset.y && position.y < pixelInset.y + pixelInset.height;
		}
	}

	public class AudioClip {
		public string name;
	}

	public static class AudioSource {
		// Stands in for the sound device: one line that names the clip.
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) {
			Console.WriteLine("play " + clip.name);
		}
	}
}
