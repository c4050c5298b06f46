/*
 * Shows a copy of this UI image that follows the pointer while it is dragged, then removes it when
 * the drag ends. OnBeginDrag finds the nearest Canvas, creates the icon under it and picks a plane
 * to drag on. OnDrag and SetDraggedPosition then move and rotate the icon on that plane. If no
 * Canvas is found, no icon is made, so the later drag calls do nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class DragMe : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{

    /// <summary>
    /// When true, the icon takes the plane and rotation of whatever rect the pointer is over; when
    /// false, it stays on the canvas plane.
    /// </summary>
    public bool dragOnSurfaces = true;

    /// <summary>
    /// Set only by a begin-drag that found a Canvas; OnDrag and OnEndDrag check it for null before
    /// using it.
    /// </summary>
    private GameObject m_DraggingIcon;
    private RectTransform m_DraggingPlane;

    public void OnBeginDrag(PointerEventData eventData)
    {
        var canvas = FindInParents<Canvas>(gameObject);
        if (canvas == null)
            return;

        // We have clicked something that can be dragged.
        // What we want to do is create an icon for this.
        m_DraggingIcon = new GameObject("icon");

        // Passing false keeps the icon's local values relative to the canvas; SetAsLastSibling
        // draws it above the canvas's other children.
        m_DraggingIcon.transform.SetParent(canvas.transform, false);
        m_DraggingIcon.transform.localScale = Vector3.one;
        m_DraggingIcon.transform.SetAsLastSibling();

        var img = m_DraggingIcon.AddComponent<Image>();
        var CanvasG = m_DraggingIcon.AddComponent<CanvasGroup>();
        //cancel buttons auto blocking clicks
        CanvasG.blocksRaycasts = false;
        img.sprite = GetComponent<Image>().sprite;
        img.SetNativeSize();

        // This is only the starting plane; with dragOnSurfaces set, SetDraggedPosition replaces it
        // with the rect under the pointer.
        if (dragOnSurfaces)
            m_DraggingPlane = transform as RectTransform;
        else
            m_DraggingPlane = canvas.transform as RectTransform;

        SetDraggedPosition(eventData);
    }

    public void OnDrag(PointerEventData data)
    {
        if (m_DraggingIcon != null) SetDraggedPosition(data);
    }

    private void SetDraggedPosition(PointerEventData data)
    {
        //if setup for possible for outside the canvas
        if (dragOnSurfaces && data.pointerEnter != null && data.pointerEnter.transform as RectTransform != null)
            m_DraggingPlane = data.pointerEnter.transform as RectTransform;

        var rt = m_DraggingIcon.GetComponent<RectTransform>();

        Vector3 globalMousePos;
        // The icon moves only when the screen point maps onto the plane; otherwise it keeps its
        // last position.
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(m_DraggingPlane, data.position, data.pressEventCamera, out globalMousePos))
        {
            rt.position = globalMousePos;
            rt.rotation = m_DraggingPlane.rotation;
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (m_DraggingIcon != null)
            Destroy(m_DraggingIcon);
    }

    /// <summary>
    /// Returns the first T found on go itself or on the nearest ancestor, or null if go is null or
    /// no object in the chain has one.
    /// </summary>
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        if (go == null) return null;

        var canvas = go.GetComponent<T>();

        if (canvas != null)
            return canvas;

        var parent = go.transform.parent;
        while (parent != null && canvas == null)
        {
            canvas = parent.gameObject.GetComponent<T>();
            parent = parent.parent;
        }

        return canvas;
    }
}
