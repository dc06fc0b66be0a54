using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[RequireComponent(typeof(ScrollRect))]
public class ScrollVerticalManager : MonoBehaviour, IBeginDragHandler
{
	public ScrollRect ScrollHorizontal; // Drag the horizontal scroll object here in inspector
    private ScrollHorizontalManager shm;
    private ScrollRect myScrollRect;
        
    void Awake (){

        myScrollRect = GetComponent<ScrollRect>();
        shm = ScrollHorizontal.GetComponent<ScrollHorizontalManager>();
    }
	
	// when begin drag is detected
	public void OnBeginDrag(PointerEventData eventData)
    {
		// A mostly horizontal drag is handed to the horizontal scroller by ending this drag and
		// starting one there with the same event data.
		float dx = Mathf.Abs(eventData.position.x - eventData.pressPosition.x);
		float dy = Mathf.Abs(eventData.position.y - eventData.pressPosition.y);

		if (dx > dy && !shm.panelMoving)
		{
			ExecuteEvents.Execute(gameObject, eventData, ExecuteEvents.endDragHandler);
			// pointerDrag is cleared before it is retargeted so this object gets no more drag
			// events.
			eventData.pointerDrag = null;

			eventData.pointerDrag = ScrollHorizontal.gameObject; // the original drag is intercepted and redirected to the underlying scroller

			ExecuteEvents.Execute(ScrollHorizontal.gameObject, eventData, ExecuteEvents.initializePotentialDrag);
			// This also reaches the horizontal manager, which starts its swipe check for the
			// redirected drag.
			ExecuteEvents.Execute(ScrollHorizontal.gameObject, eventData, ExecuteEvents.beginDragHandler);
		}
		else if(!shm.panelMoving)
		{
			myScrollRect.movementType = ScrollRect.MovementType.Elastic;
		}
		else
		{
			// During a panel tween vertical scrolling is clamped.
			myScrollRect.movementType = ScrollRect.MovementType.Clamped;
		}
    }


}
