using System;
using HoneyFramework;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Raises the UI_DYNAMIC_ITEM_* events for pointer actions on a list row or slot, with this
/// component as sender and honeyEvent as data. A null honeyEvent is still sent, so listeners see a
/// click on an empty slot as an event without data.
/// </summary>
public class DynamicListItemActions : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerEnterHandler, IPointerExitHandler
{
    public EventArgs honeyEvent;

    public void OnPointerClick(PointerEventData eventData)
    {
        if (eventData.button == PointerEventData.InputButton.Left)
            MHEventSystem.TriggerEvent(MHEvent.Name.UI_DYNAMIC_ITEM_CLICK, this, honeyEvent);
        else if (eventData.button == PointerEventData.InputButton.Right)
            MHEventSystem.TriggerEvent(MHEvent.Name.UI_DYNAMIC_ITEM_RIGHT_CLICK, this, honeyEvent);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (eventData.button == PointerEventData.InputButton.Left)
            MHEventSystem.TriggerEvent(MHEvent.Name.UI_DYNAMIC_ITEM_CLICK_DOWN, this, honeyEvent);
        else if (eventData.button == PointerEventData.InputButton.Right)
            MHEventSystem.TriggerEvent(MHEvent.Name.UI_DYNAMIC_ITEM_RIGHT_CLICK_DOWN, this, honeyEvent);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        MHEventSystem.TriggerEvent(MHEvent.Name.UI_DYNAMIC_ITEM_ROLLOVER, this, honeyEvent);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        MHEventSystem.TriggerEvent(MHEvent.Name.UI_DYNAMIC_ITEM_ROLLOUT, this, honeyEvent);
    }
}
