using TheAwakening;
using UnityEngine;

/// <summary>
/// Drag component of the older grid item prefabs; it only keeps the stack the item shows.
/// DynamicUIList disables it on its rows, where DragItem does the dragging.
/// </summary>
public class DragItemOld : MonoBehaviour
{
    private CountEntityBase data;

    public void SetData(CountEntityBase data)
    {
        this.data = data;
    }
}
