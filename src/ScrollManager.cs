using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Only records that a drag started; dragged is never reset here.
/// </summary>
public class ScrollManager: MonoBehaviour, IBeginDragHandler
{
	[HideInInspector]
	public bool dragged;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void OnBeginDrag(PointerEventData eventData)
    {
      dragged = true; 
    }

}
