/*
 * Event arguments for dragging an entity stack from one transform to another.
 */
using UnityEngine;
using TheAwakening;

public class DragAndDropEvent : System.EventArgs
{
	public Transform from;
	public Transform to;
	public CountEntityBase what;

	public DragAndDropEvent(Transform from, Transform to, CountEntityBase what)
	{
		this.from = from;
		this.to = to;
		this.what = what;
	}
}
