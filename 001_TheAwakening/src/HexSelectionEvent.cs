/*
 * Event arguments for a hex picked at a grid position; draging stays false unless passed.
 */
using UnityEngine;
using HoneyFramework;

public class HexSelectionEvent : System.EventArgs
{
	public Vector3i position;
	public bool draging;

	public HexSelectionEvent(Vector3i pos)
	{
		this.position = pos;
	}

	public HexSelectionEvent(Vector3i pos, bool drag)
		: this(pos)
	{
		this.draging = drag;
	}
}
