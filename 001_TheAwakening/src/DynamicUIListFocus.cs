/*
 * Keeps a vertical ScrollRect's content in view. Awake caches the ScrollRect, its RectTransform
 * and the first child carrying a LayoutElement as the content, then subscribes KeepVisible to
 * every scroll change. KeepVisible pins the view when the content is shorter than the viewport,
 * and FocusOn turns an item's local y into a normalized scroll position.
 */
using UnityEngine;
using UnityEngine.UI;
using HoneyFramework;

[RequireComponent(typeof(ScrollRect))]
public class DynamicUIListFocus : MonoBehaviour 
{
	private ScrollRect scrollRect;
	private RectTransform grid;
	private RectTransform rectTransform;
	public float scrollSpeed = 10f;
	private float containerHeight;
	private void Awake () 
	{
		this.scrollRect = this.gameObject.GetComponent<ScrollRect>();
		this.rectTransform = this.scrollRect.transform as RectTransform;
		this.grid = this.gameObject.GetComponentInChildren<LayoutElement>().transform as RectTransform;
		this.scrollRect.onValueChanged.AddListener (KeepVisible);
		this.containerHeight = 0;
	}

	public void FocusOn(RectTransform t)
	{
		// FocusOn needs a nonzero containerHeight to divide by; otherwise it logs an error and
		// leaves the scroll position alone.
		if (this.containerHeight == 0) { Debug.LogError("container height invalid"); return; }

		float topPercent = t.localPosition.y / this.containerHeight;
		float normalisedYPos = 1f - topPercent - (topPercent / this.containerHeight) ;

		Vector2 pos = this.scrollRect.normalizedPosition;
		pos.y = normalisedYPos;
		this.scrollRect.normalizedPosition = pos;
	}

	public void KeepVisible(Vector2 p)
	{
		float contH = this.grid.rect.height;
		float mask = this.rectTransform.rect.height;
		float deltaH = contH - mask;

		Vector2 pos = Vector2.zero;
		Debug.Log(contH + " / " + mask +" / " + deltaH + " / " + pos);
		// Content 300 high in a 400 viewport gives deltaH -100, so the position and scrollbar are
		// reset.
		if (deltaH < 0) 
		{
			pos.y = 0;
			this.scrollRect.normalizedPosition = pos;
			this.scrollRect.verticalScrollbar.value = 1;
			this.scrollRect.verticalScrollbar.size = 1;
		}
	}
}
