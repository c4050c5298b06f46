using UnityEngine;

/// <summary>
/// A drop target. DragItem reports the nearest container above it as the source and the one
/// under the pointer as the target; the data tells listeners what the container stands for.
/// </summary>
public class DragContainer : MonoBehaviour
{
    private object data;

    public void SetData(object data)
    {
        this.data = data;
    }

    public object GetData()
    {
        return data;
    }
}
