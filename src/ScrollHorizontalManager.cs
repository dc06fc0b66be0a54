/*
 * Turns horizontal drags on a two-panel scroll view into panel changes: a release within 0.15 s
 * after more than 80 px of horizontal travel flips to the neighbouring panel, while a slower drag
 * picks the panel by the side of 0 the content ends on. The title follows the content's x during
 * the drag and the tween. MovePanel then eases the content to x 200 for panel 0 or -200 for panel
 * 1 over 0.6 s, with the arrows and the horizontal scroll rect disabled meanwhile.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.EventSystems;

[RequireComponent(typeof(ScrollRect))]
public class ScrollHorizontalManager : MonoBehaviour, IBeginDragHandler
{
	// Drag the vertical scroll objects here in inspector
	public ScrollRect[] ScrollVertical;
	public LevelManager lm;
	public AnimationCurve PanelMoving;
	public GameObject leftArrowImage;
	public GameObject rightArrowImage;
    public GameObject Title;

	/// <summary>
	/// True while MovePanel runs; OnBeginDrag ignores new drags meanwhile and the vertical lists
	/// read it too.
	/// </summary>
	[HideInInspector]
    public bool panelMoving;

    private ScrollRect myScrollRect;
	    
       
    void Awake (){
        // get the scrollrect component
        myScrollRect = GetComponent<ScrollRect>();
	}
	
	// when begin drag is detected
	public void OnBeginDrag(PointerEventData eventData)
	{
		if(panelMoving)
			return;

		// Exactly two vertical lists are expected; they stay off during the swipe check so one
		// gesture does not scroll both ways.
		for (int i = 0; i < 2; i++)
		{
			ScrollVertical[i].enabled = false; // disable vertical scroll rect
		}

		StartCoroutine(PanelSwipeCheck(eventData));

	}

	IEnumerator PanelSwipeCheck(PointerEventData eventData)
	{
		int panelPreviousView = lm.panelView;
		bool couldBeSwipe = true;
		Vector2 startPos = eventData.position;
		float startTime = Time.time;
		float maxSwipeTime = 0.15f;
		float minSwipeDist = 80f;

		// Stops when lm.fingerIsDown turns false or 0.15 s have passed, whichever comes first.
		while(couldBeSwipe && lm.fingerIsDown)
		{
			float swipeTime = Time.time - startTime;
			Title.GetComponent<RectTransform>().anchoredPosition = new Vector2(myScrollRect.content.anchoredPosition.x, lm.titleControllerY);

			if(swipeTime >= maxSwipeTime)
				couldBeSwipe = false;
			
			yield return new WaitForEndOfFrame();
		}

		float panelPos = myScrollRect.content.anchoredPosition.x;

		if(!lm.fingerIsDown && couldBeSwipe)
		{
			Vector2 touchPos;

			if(Input.touchCount > 0){
				touchPos = Input.GetTouch(0).position;
			} else {
				touchPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			}

			float swipeDist = Mathf.Abs(touchPos.x - startPos.x);

			if(swipeDist > minSwipeDist)
			{
				float s = Mathf.Sign(touchPos.x - startPos.x);

				// A leftward swipe only moves panel 0 to 1 and a rightward one only panel 1 to 0;
				// Mathf.Sign gives 1 for no movement, but that case never passes the distance
				// check.
				if (s < 0 && lm.panelView == 0)
				{
					lm.panelView = lm.panelView + 1;
				} else if(s > -1 && lm.panelView == 1)
				{
					lm.panelView = lm.panelView - 1;
				}
			}
			else
			{
				couldBeSwipe = false;
			}
		}
		else
		{

			while(lm.fingerIsDown)
			{
				Title.GetComponent<RectTransform>().anchoredPosition = new Vector2(myScrollRect.content.anchoredPosition.x, lm.titleControllerY);
				yield return null;
			}

			panelPos = myScrollRect.content.anchoredPosition.x; 

			// After a slow drag, content left of 0 means panel 1 and right of 0 means panel 0.
			if (lm.panelView == 0 && panelPos < 0)
			{
				lm.panelView = lm.panelView + 1;
			}
			else if (lm.panelView == 1 && panelPos > 0)
			{
				lm.panelView = lm.panelView - 1;
			}


		}


		// On a change the scroll rect is clamped without inertia before the tween; without a
		// change, a drag beyond the outer edge returns early.
		if(panelPreviousView != lm.panelView)
		{
			lm.PlaySound("switch");
			myScrollRect.movementType = ScrollRect.MovementType.Clamped;
			myScrollRect.inertia = false;
		}
		else if(panelPos > 200 && lm.panelView == 0 || 
			        lm.panelView == 1 && panelPos < -200)
		{
			// Past the edge the scroll rect springs back by itself; the vertical lists scroll again.
			for (int i = 0; i < 2; i++)
				ScrollVertical[i].enabled = true;
			yield break;
		}

		// delta is the distance from the current x to the panel's resting x; panel 1 with content
		// at -150 gives 150 - 200 = -50, ending at -200.
		float delta = - panelPos + (1 - 2*lm.panelView) * 200;
		StartCoroutine(MovePanel(delta));
		lm.CheckPoints();
		StartCoroutine(lm.CheckArrow());
		
	}


	public IEnumerator MovePanel(float xAdd)
	{
		panelMoving = true;
		myScrollRect.enabled = false; // disable horizontal while tweening panel

		for (int i = 0; i < 2; i++)
		{
			ScrollVertical[i].enabled = true; // enable vertical
			ScrollVertical[i].movementType = ScrollRect.MovementType.Elastic;
		}

		leftArrowImage.GetComponentInChildren<Button>().enabled = false;
		rightArrowImage.GetComponentInChildren<Button>().enabled = false;

		float xPos = myScrollRect.content.anchoredPosition.x;
		float yPos = myScrollRect.content.anchoredPosition.y;


		float t = 0;
		float delay = 0.6f;

		while( t < delay )
		{
			float x = xPos + PanelMoving.Evaluate(t / delay) * xAdd;
			myScrollRect.content.anchoredPosition = new Vector2(x, yPos);

			Title.GetComponent<RectTransform>().anchoredPosition = new Vector2(myScrollRect.content.anchoredPosition.x, lm.titleControllerY);

			t += Time.deltaTime;
			yield return new WaitForEndOfFrame();
		}

		// The final position is set exactly, since the last tween frame may stop short of the
		// curve's end.
		myScrollRect.content.anchoredPosition = new Vector2(200 - lm.panelView * 400, yPos);

		Title.GetComponent<RectTransform>().anchoredPosition = new Vector2(200 - lm.panelView * 400, lm.titleControllerY);

		myScrollRect.enabled = true; // enable horizontal after vertical is enabled else causes error
		leftArrowImage.GetComponentInChildren<Button>().enabled = true;
		rightArrowImage.GetComponentInChildren<Button>().enabled = true;
		panelMoving = false;

		for (int i = 0; i < 2; i++){
			ScrollVertical[i].enabled = true; // enable vertical
			ScrollVertical[i].movementType = ScrollRect.MovementType.Elastic;
		}
	}

}
