/*
 * Event arguments naming the entity stack that was selected.
 */
using UnityEngine;
using TheAwakening;

public class SelectedItemEvent : System.EventArgs
{
	public CountEntityBase what;
	public SelectedItemEvent(CountEntityBase what)
	{
		this.what = what;
	}
}
