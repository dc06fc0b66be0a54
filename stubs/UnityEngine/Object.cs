// Stand-in for the engine (UnityEngine): objects, components and their lifecycle. Not the engine
// itself: a plain tree of objects with only the members the game's scripts call, so that they run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>A destroyed object compares equal to null, as in the engine.</summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return o != null;
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && destroyed;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			// Gives the bare name, while Unity's ToString adds the type in parentheses.
			return name;
		}

		/// <summary>Destroyed at the end of the current frame.</summary>
		public static void Destroy(Object obj)
		{
			if (!ReferenceEquals(obj, null))
				Engine.destroyQueue.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			// Marks the root of the tree as kept even when given a child or a child's component,
			// while Unity accepts only root objects and warns for the others.
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null)
				go.transform.root.gameObject.keep = true;
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return Instantiate(original, null);
		}

		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			GameObject source = original as GameObject ?? (original as Component).gameObject;
			GameObject copy = Cloner.Clone(source, parent);
			if (original is GameObject)
				return copy as T;
			int index = source.components.IndexOf(original as Component);
			return copy.components[index] as T;
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return Instantiate(original, position, rotation, null);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
		{
			T copy = Instantiate(original, parent);
			Transform t = copy is GameObject g ? g.transform : (copy as Component).transform;
			// Sets the local position and rotation under the parent, while Unity's Instantiate
			// with a parent takes these as world position and rotation.
			t.localPosition = position;
			t.localRotation = rotation;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		internal bool keep;
		internal bool asset;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			// Every object gets a RectTransform, where Unity gives objects made in code a plain
			// Transform.
			var rect = new RectTransform();
			rect.gameObject = this;
			components.Add(rect);
			Engine.objects.Add(this);
		}

		public RectTransform transform
		{
			get { return (RectTransform)components[0]; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return activeSelfValue; }
		}

		public bool activeInHierarchy
		{
			get
			{
				Transform parent = transform.parent;
				return activeSelfValue && (parent == null || parent.gameObject.activeInHierarchy);
			}
		}

		internal bool IsAsset
		{
			get { return asset || (transform.parent != null && transform.parent.gameObject.IsAsset); }
		}

		public void SetActive(bool value)
		{
			if (value == activeSelfValue)
				return;
			activeSelfValue = value;
			if (value)
				Engine.AwakeTree(this);
			else
				Engine.StopRoutinesOfInactive();
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T t && !c.destroyed)
					return t;
			return default(T);
		}

		public T GetComponentInChildren<T>(bool includeInactive = false)
		{
			return GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			var found = new List<T>();
			Collect(this, includeInactive, found);
			return found.ToArray();
		}

		static void Collect<T>(GameObject go, bool includeInactive, List<T> found)
		{
			if (!includeInactive && !go.activeInHierarchy)
				return;
			foreach (Component c in go.components)
				if (c is T t && !c.destroyed)
					found.Add(t);
			foreach (Transform child in go.transform.children)
				Collect(child.gameObject, includeInactive, found);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (activeInHierarchy)
				Engine.AwakeTree(this);
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public RectTransform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>(bool includeInactive = false)
		{
			return gameObject.GetComponentInChildren<T>(includeInactive);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			return gameObject.GetComponentsInChildren<T>(includeInactive);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;

		public bool isActiveAndEnabled
		{
			get { return enabled && gameObject.activeInHierarchy; }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var co = new Coroutine(this, routine);
			Engine.routines.Add(co);
			co.Step();
			return co;
		}

		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null)
				routine.done = true;
		}

		/// <summary>Calls the named method of this behaviour after that much game time.</summary>
		public void Invoke(string methodName, float time)
		{
			StartCoroutine(InvokeLater(methodName, time));
		}

		IEnumerator InvokeLater(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			Engine.Call(this, methodName);
		}
	}

	public class ScriptableObject : Object
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The required type is ignored, so AddComponent adds no required components, unlike Unity.
		/// </summary>
		public RequireComponent(Type type)
		{
		}
	}

	/// <summary>Copies a hierarchy for Instantiate: references into it point at the copies.</summary>
	static class Cloner
	{
		public static GameObject Clone(GameObject source, Transform parent)
		{
			var map = new Dictionary<object, object>();
			GameObject copy;
			bool loading = Engine.loading;
			Engine.loading = true;
			try
			{
				copy = CopyTree(source, parent, map);
				copy.name = source.name + "(Clone)";
				foreach (var pair in map.ToList())
					if (pair.Key is Component from && !(from is Transform))
						CopyFields(from, (Component)pair.Value, map);
			}
			finally
			{
				Engine.loading = loading;
			}
			if (!loading)
				Engine.AwakeTree(copy);
			return copy;
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			// the children as they are before the copy is parented (it may go under the source itself)
			List<Transform> children = source.transform.children.ToList();
			var copy = new GameObject(source.name);
			copy.activeSelfValue = source.activeSelfValue;
			map[source] = copy;
			map[source.transform] = copy.transform;
			source.transform.CopyTo(copy.transform);
			if (parent != null)
				copy.transform.SetParent(parent, false);
			foreach (Component c in source.components.Skip(1))
			{
				if (c.destroyed)
					continue;
				var clone = (Component)Activator.CreateInstance(c.GetType());
				clone.gameObject = copy;
				copy.components.Add(clone);
				map[c] = clone;
			}
			foreach (Transform child in children)
				CopyTree(child.gameObject, copy.transform, map);
			return copy;
		}

		static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			for (Type t = from.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				// Copies every instance field, private and unserialized ones too, while Unity's
				// Instantiate copies only serialized fields.
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue(to, Remap(f.GetValue(from), map));
			}
			if (from is Behaviour b)
				((Behaviour)to).enabled = b.enabled;
		}

		static object Remap(object value, Dictionary<object, object> map)
		{
			if (value == null)
				return null;
			if (map.TryGetValue(value, out object mapped))
				return mapped;
			if (value is Array array && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
			{
				var copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++)
					copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			if (value is Events.UnityEvent e)
				return e.Copy();
			return value;
		}
	}
}
