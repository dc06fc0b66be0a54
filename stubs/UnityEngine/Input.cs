// Stand-in for the engine (UnityEngine): touch input, scene loading, and the finger that the start and
// the tests use to tap and drag over frames as the engine's input would.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}
	}

	/// <summary>One finger on the screen: taps and drags objects over frames, as the engine would.</summary>
	public static class Finger
	{
		/// <summary>The canvas width in units, which the screen's width in pixels spans.</summary>
		public static float canvasWidth = 400f;

		static float PixelsPerUnit
		{
			get { return Screen.width / canvasWidth; }
		}

		/// <summary>Where the object stands on the screen, in pixels.</summary>
		public static Vector2 ScreenPosition(GameObject go)
		{
			Vector3 p = go.transform.position;
			return new Vector2(Screen.width / 2f + p.x * PixelsPerUnit, Screen.height / 2f + p.y * PixelsPerUnit);
		}

		static void Touch(Vector2 position, TouchPhase phase)
		{
			Input.touches = new[] { new Touch { position = position, phase = phase } };
			Input.mousePosition = position;
		}

		/// <summary>The button a tap on the object presses: its own, the first of its children's, or its nearest parent's.</summary>
		public static Button ButtonOf(GameObject go)
		{
			Button inside = go.GetComponentInChildren<Button>();
			if (inside != null)
				return inside;
			for (Transform t = go.transform; t != null; t = t.parent)
			{
				Button b = t.GetComponent<Button>();
				if (b != null)
					return b;
			}
			return null;
		}

		/// <summary>Touch down, then up with a click of the button, if it is enabled, active and shown. Returns whether it was pressed.</summary>
		public static bool Tap(GameObject go)
		{
			Vector2 p = ScreenPosition(go);
			Touch(p, TouchPhase.Began);
			Engine.Step();
			Touch(p, TouchPhase.Ended);
			Button button = ButtonOf(go);
			bool pressed = button != null && button.enabled && button.gameObject.activeInHierarchy && Shown(go) && Shown(button.gameObject);
			if (pressed)
				Engine.Guard(() => button.onClick.Invoke());
			Engine.Step();
			Input.touches = new Touch[0];
			return pressed;
		}

		/// <summary>Whether the object has a size on the screen (an object shrunk to nothing takes no tap).</summary>
		static bool Shown(GameObject go)
		{
			Vector3 scale = go.transform.lossyScale;
			return scale.x != 0f && scale.y != 0f;
		}

		/// <summary>A one-finger drag on the object by delta canvas units over that many frames of movement.</summary>
		public static void Drag(GameObject go, Vector2 delta, int frames = 6)
		{
			GameObject handler = HandlerOf(go);
			Vector2 start = ScreenPosition(go);
			Vector2 move = delta * PixelsPerUnit;
			var data = new PointerEventData(null) { position = start, pressPosition = start, pointerDrag = handler };
			Touch(start, TouchPhase.Began);
			if (handler != null)
				ExecuteEvents.Execute(handler, data, ExecuteEvents.initializePotentialDrag);
			Engine.Step();
			for (int k = 1; k <= frames; k++)
			{
				Vector2 p = start + move * ((float)k / frames);
				data.delta = p - data.position;
				data.position = p;
				Touch(p, TouchPhase.Moved);
				if (k == 1 && data.pointerDrag != null)
					ExecuteEvents.Execute(data.pointerDrag, data, ExecuteEvents.beginDragHandler);
				if (data.pointerDrag != null)
					ExecuteEvents.Execute(data.pointerDrag, data, ExecuteEvents.dragHandler);
				Engine.Step();
			}
			Touch(data.position, TouchPhase.Ended);
			data.delta = Vector2.zero;
			if (data.pointerDrag != null)
				ExecuteEvents.Execute(data.pointerDrag, data, ExecuteEvents.endDragHandler);
			Engine.Step();
			Input.touches = new Touch[0];
		}

		static GameObject HandlerOf(GameObject go)
		{
			for (Transform t = go.transform; t != null; t = t.parent)
				if (t.gameObject.components.Any(c => c is IDragHandler || c is IBeginDragHandler))
					return t.gameObject;
			return null;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>Scenes are built by the builders that the start registers under their names.</summary>
	public static class SceneManager
	{
		public static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static string pending;
		static string active = string.Empty;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadScene(string sceneName)
		{
			pending = sceneName;
		}

		public static Scene GetActiveScene()
		{
			return new Scene { name = active };
		}

		/// <summary>Loads a scene now: every object not kept is destroyed, then the scene's builder builds it.</summary>
		public static void Load(string sceneName)
		{
			pending = null;
			foreach (GameObject go in Engine.objects.ToList())
				if (go.transform.parent == null && !go.keep && !go.asset)
					Engine.DestroyObject(go);
			Engine.objects.RemoveAll(o => o.destroyed);
			Engine.StopRoutinesOfInactive();
			active = sceneName;
			Console.WriteLine("[scene] " + sceneName);
			Engine.Build(builders[sceneName]);
		}

		internal static void LoadPending()
		{
			if (pending != null)
				Load(pending);
		}
	}

	public struct Scene
	{
		public string name;
	}
}
