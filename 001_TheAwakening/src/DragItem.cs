/*
 * Unity's event system calls OnBeginDrag, then OnDrag on each pointer move, then OnEndDrag; what
 * the begin stores (source, the dragged object and the saved parent, index and position) is what
 * the end reads. SetData comes first, since both events carry its data and a clone is filled from
 * it. The static dragActive is set at the begin and cleared at the end.
 */
using HoneyFramework;
using TheAwakening;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Drags its data between DragContainers. DRAG_STARTED and DRAG_FINISHED carry
/// HoneyEvent(source container, target container, this item, data); the target is null at the
/// start and when the drop lands outside any container. With dragAsClone a copy of the drag base
/// follows the pointer; otherwise the object itself does and snaps back when dropped.
/// </summary>
public class DragItem : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    public static bool dragActive = false;

    public bool dragAsClone = false;

    private object data;
    private GameObject dragItemBase;
    private DynamicUIItem.Mode dataFillingMode;

    private DragContainer source;
    private GameObject dragged;
    private Transform startParent;
    private int startIndex;
    private Vector3 startPosition;

    public void SetData(object data, GameObject dragItemBase, DynamicUIItem.Mode dataFillingMode, object owner)
    {
        this.data = data;
        this.dragItemBase = dragItemBase;
        this.dataFillingMode = dataFillingMode;
    }

    public object GetData()
    {
        return data;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        source = GetComponentInParent<DragContainer>();
        Canvas canvas = GetComponentInParent<Canvas>();
        // Moving under the canvas (or the hierarchy root without one) and then to the last sibling
        // draws the dragged object over the rest of that UI.
        Transform top = canvas != null ? canvas.transform : transform.root;
        if (dragAsClone)
        {
            dragged = Instantiate(dragItemBase != null ? dragItemBase : gameObject);
            dragged.transform.SetParent(top, false);
            // A base is filled only when data exists too; a clone of the item itself already shows
            // its content.
            if (dragItemBase != null && data != null)
                DynamicUIItem.SetItem(dragged, data, dataFillingMode);
        }
        else
        {
            dragged = gameObject;
            startParent = transform.parent;
            startIndex = transform.GetSiblingIndex();
            startPosition = transform.localPosition;
            // Passing true keeps the world position, so the object does not jump as it leaves its
            // list; the saved values put it back in the same slot.
            transform.SetParent(top, true);
        }
        dragged.transform.SetAsLastSibling();
        dragActive = true;
        MHEventSystem.TriggerEvent(MHEvent.Name.DRAG_STARTED, this, new HoneyEvent<DragContainer, DragContainer, DragItem, object>(source, null, this, data));
        // Places the object under the pointer at once, before any move.
        OnDrag(eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (dragged != null)
            dragged.transform.position = eventData.position;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (dragged == null)
            return;

        // The nearest container above what the pointer last entered counts, so a drop on a
        // container's child reaches that container.
        DragContainer target = eventData.pointerEnter != null ? eventData.pointerEnter.GetComponentInParent<DragContainer>() : null;
        if (dragAsClone)
        {
            Destroy(dragged);
        }
        else
        {
            transform.SetParent(startParent, false);
            transform.SetSiblingIndex(startIndex);
            transform.localPosition = startPosition;
        }
        dragged = null;
        dragActive = false;
        MHEventSystem.TriggerEvent(MHEvent.Name.DRAG_FINISHED, this, new HoneyEvent<DragContainer, DragContainer, DragItem, object>(source, target, this, data));
    }
}
