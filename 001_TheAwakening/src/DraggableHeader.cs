using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Header of an adventure editor node: a click selects the node and a drag moves
/// wholeObjectRoot, after which the editor stores the new position and redraws the arrows.
/// </summary>
public class DraggableHeader : MonoBehaviour, IPointerClickHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    public GameObject wholeObjectRoot;

    private Vector2 lastPosition;

    public void OnPointerClick(PointerEventData eventData)
    {
        GetComponentInParent<AdventureEditor>().SelectedNodeTo(this);
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        lastPosition = eventData.position;
        GetComponentInParent<AdventureEditor>().SetDraggedNodeTo(this);
    }

    public void OnDrag(PointerEventData eventData)
    {
        Vector2 delta = eventData.position - lastPosition;
        lastPosition = eventData.position;
        wholeObjectRoot.transform.localPosition += new Vector3(delta.x, delta.y, 0);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        AdventureEditor editor = GetComponentInParent<AdventureEditor>();
        editor.SetDraggedNodeTo(null);
        editor.NodeChanged(this);
    }
}
