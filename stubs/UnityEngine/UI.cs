// Stand-in for the engine's UI (UnityEngine.UI, UnityEngine.Events, UnityEngine.EventSystems): the
// components the scripts use, holding their values; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call) { listeners.Add(call); }
		public void RemoveListener(UnityAction call) { listeners.Remove(call); }
		public void RemoveAllListeners() { listeners.Clear(); }

		public void Invoke()
		{
			foreach (UnityAction call in listeners.ToList())
				call();
		}

		internal UnityEvent Copy()
		{
			var copy = (UnityEvent)Activator.CreateInstance(GetType());
			copy.listeners.AddRange(listeners);
			return copy;
		}
	}
}

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = string.Empty;
		public Font font;
		public int fontSize = 14;
		public TextAnchor alignment;
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}

	public class Button : MonoBehaviour
	{
		public class ButtonClickedEvent : Events.UnityEvent
		{
		}

		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}

	public class Slider : MonoBehaviour
	{
		public float value;
	}

	public class Shadow : MonoBehaviour
	{
		public Color effectColor = new Color(0f, 0f, 0f, 0.5f);
		public Vector2 effectDistance = new Vector2(1f, -1f);
	}

	public class Outline : Shadow
	{
	}

	/// <summary>
	/// A drag moves its content along the axes it scrolls, while it is enabled. Its bounds are where the
	/// content still covers this object's own rect (anchors taken as centred): Clamped content stays
	/// inside them, Elastic content let go outside them eases back over a few frames.
	/// </summary>
	public class ScrollRect : MonoBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
	{
		public enum MovementType { Unrestricted, Elastic, Clamped }

		public RectTransform content;
		public bool horizontal = true;
		public bool vertical = true;
		public MovementType movementType = MovementType.Elastic;
		public bool inertia = true;
		bool easing;

		public void OnInitializePotentialDrag(PointerEventData eventData)
		{
		}

		public void OnBeginDrag(PointerEventData eventData)
		{
			easing = false;
		}

		public void OnDrag(PointerEventData eventData)
		{
			if (content == null)
				return;
			Vector2 d = eventData.delta * (Finger.canvasWidth / Screen.width);
			content.anchoredPosition += new Vector2(horizontal ? d.x : 0f, vertical ? d.y : 0f);
			if (movementType == MovementType.Clamped)
				content.anchoredPosition += BackInside();
		}

		public void OnEndDrag(PointerEventData eventData)
		{
			easing = movementType == MovementType.Elastic;
		}

		void Update()
		{
			if (!easing || content == null)
				return;
			Vector2 back = BackInside();
			easing = back.magnitude >= 0.5f;
			content.anchoredPosition += easing ? back / 2f : back;
		}

		/// <summary>The move that brings the content inside its bounds, along the axes it scrolls.</summary>
		Vector2 BackInside()
		{
			Vector2 view = transform.sizeDelta;
			Vector2 viewPivot = transform.pivot;
			Vector2 p = content.anchoredPosition;
			return new Vector2(horizontal ? Back(p.x, content.sizeDelta.x, content.pivot.x, view.x, viewPivot.x) : 0f, vertical ? Back(p.y, content.sizeDelta.y, content.pivot.y, view.y, viewPivot.y) : 0f);
		}

		/// <summary>The move along one axis that keeps the content's top (right) edge no lower than the view's and its
		/// bottom (left) edge no higher, each edge taken from its rect's pivot; smaller content is held as if it were
		/// the view's size.</summary>
		static float Back(float position, float size, float pivot, float view, float viewPivot)
		{
			float low = (1f - viewPivot) * view - (1f - pivot) * Mathf.Max(size, view);
			return Mathf.Clamp(position, low, low + Mathf.Max(size - view, 0f)) - position;
		}
	}
}

namespace UnityEngine.EventSystems
{
	public interface IEventSystemHandler { }
	public interface IInitializePotentialDragHandler : IEventSystemHandler { void OnInitializePotentialDrag(PointerEventData eventData); }
	public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
	public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
	public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }

	public class EventSystem : MonoBehaviour
	{
	}

	public class BaseEventData
	{
	}

	public class PointerEventData : BaseEventData
	{
		public Vector2 position;
		public Vector2 pressPosition;
		public Vector2 delta;
		public GameObject pointerDrag;

		public PointerEventData(EventSystem eventSystem)
		{
		}
	}

	public static class ExecuteEvents
	{
		public delegate void EventFunction<T>(T handler, BaseEventData eventData);

		public static readonly EventFunction<IInitializePotentialDragHandler> initializePotentialDrag = (h, e) => h.OnInitializePotentialDrag((PointerEventData)e);
		public static readonly EventFunction<IBeginDragHandler> beginDragHandler = (h, e) => h.OnBeginDrag((PointerEventData)e);
		public static readonly EventFunction<IDragHandler> dragHandler = (h, e) => h.OnDrag((PointerEventData)e);
		public static readonly EventFunction<IEndDragHandler> endDragHandler = (h, e) => h.OnEndDrag((PointerEventData)e);

		/// <summary>Sends the event to every active and enabled handler on the object; true if one took it.</summary>
		public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
		{
			if (target == null || !target.activeInHierarchy)
				return false;
			bool handled = false;
			foreach (Component c in target.components.ToList())
				if (c is T handler && !c.destroyed && (!(c is Behaviour b) || b.enabled))
				{
					Engine.Guard(() => functor(handler, eventData));
					handled = true;
				}
			return handled;
		}
	}
}
