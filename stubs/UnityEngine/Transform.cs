// Stand-in for the engine (UnityEngine): the transform tree. Every object carries a RectTransform,
// and positions are the anchored positions of the UI, scaled by the parents' scales.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentValue;

		public Vector3 localScale = Vector3.one;
		public Quaternion localRotation = Quaternion.identity;
		internal Vector3 local;

		public Vector3 localPosition
		{
			get { return local; }
			set { local = value; }
		}

		public Transform parent
		{
			get { return parentValue; }
		}

		public Transform root
		{
			get { return parentValue == null ? this : parentValue.root; }
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public void SetParent(Transform newParent)
		{
			SetParent(newParent, true);
		}

		/// <summary>
		/// worldPositionStays is ignored in this stub and the local position is kept, whereas
		/// Unity, given true, changes the local position so the world position stays.
		/// </summary>
		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			if (parentValue != null)
				parentValue.children.Remove(this);
			parentValue = newParent;
			if (newParent != null)
				newParent.children.Add(this);
			if (gameObject.activeInHierarchy)
				Engine.AwakeTree(gameObject);
		}

		public int GetSiblingIndex()
		{
			return parentValue == null ? 0 : parentValue.children.IndexOf(this);
		}

		public void SetSiblingIndex(int index)
		{
			if (parentValue == null)
				return;
			parentValue.children.Remove(this);
			parentValue.children.Insert(Mathf.Clamp(index, 0, parentValue.children.Count), this);
		}

		public void SetAsFirstSibling()
		{
			SetSiblingIndex(0);
		}

		public void SetAsLastSibling()
		{
			SetSiblingIndex(int.MaxValue);
		}

		public void Rotate(Vector3 eulers)
		{
			localRotation = Quaternion.Euler(localRotation.eulerAngles + eulers);
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition
		{
			get { return local; }
			set { local = new Vector3(value.x, value.y, local.z); }
		}

		public Vector2 sizeDelta = new Vector2(100f, 100f);
		public Vector2 anchorMin = new Vector2(0.5f, 0.5f);
		public Vector2 anchorMax = new Vector2(0.5f, 0.5f);
		public Vector2 pivot = new Vector2(0.5f, 0.5f);
		/// <summary>The scale of this object on the canvas, its parents' scales included.</summary>
		public Vector3 lossyScale
		{
			get
			{
				Vector3 s = parent == null ? Vector3.one : ((RectTransform)parent).lossyScale;
				return new Vector3(s.x * localScale.x, s.y * localScale.y, s.z * localScale.z);
			}
		}

		/// <summary>Position in canvas units from the root's centre (anchors and pivots taken as centred).</summary>
		public Vector3 position
		{
			get
			{
				if (parent == null)
					return Vector3.zero;
				var p = (RectTransform)parent;
				Vector3 s = p.lossyScale;
				Vector3 origin = p.position;
				// Anchors, pivots and parent rotation are ignored and a root sits at zero in this
				// stub, unlike Unity's world position.
				return new Vector3(origin.x + anchoredPosition.x * s.x, origin.y + anchoredPosition.y * s.y, 0f);
			}
		}

		internal void CopyTo(RectTransform other)
		{
			other.local = local;
			other.sizeDelta = sizeDelta;
			other.anchorMin = anchorMin;
			other.anchorMax = anchorMax;
			other.pivot = pivot;
			other.localScale = localScale;
			other.localRotation = localRotation;
		}
	}
}
