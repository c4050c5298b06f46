using System;
using UnityEngine;

namespace HoneyFramework
{
	/// <summary>
	/// This interface allows HoneyBeeXMLData to track parent tables as a data type.
	/// </summary>
	public interface IWithParent
	{
		string GetName();
		IWithParent GetParent();
	}

	/// <summary>
	/// Same signature as EventHandler, so the same handler methods fit both.
	/// </summary>
	public delegate void MHEventHandler(object sender, EventArgs e);
}
