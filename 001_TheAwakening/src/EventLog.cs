/*
 * Defines an empty panel and three demo panels with the same close behaviour. On a click of the
 * button named CloseButton, each demo panel fires the PROGRESS_DEMO event with itself as sender
 * and then closes; all other buttons are left to the base Panel handling.
 */
using UnityEngine;
using UnityEngine.UI;

using HoneyFramework;
using TheAwakening;
using GoogleFu;
using TtALoader;

public class EventLog : Panel
{
	public EventLog() : base() {
	}
}

public class EventLogDemo1 : Panel
{
	public EventLogDemo1() : base() {
	}

	protected override bool ButtonClick(Selectable button)
	{
		bool processed = base.ButtonClick(button);
		switch (button.name)
		{
			// The event is triggered before ClosePanel, so listeners get the panel while it is
			// still open; the base result is returned unchanged even for this button.
			case "CloseButton":
				MHEventSystem.TriggerEvent(MHEvent.Name.PROGRESS_DEMO, this);
				this.ClosePanel();
				break;
		}
		return processed;
	}
}




public class EventLogDemo2 : Panel
{
	public EventLogDemo2() : base() {
	}

	protected override bool ButtonClick(Selectable button)
	{
		bool processed = base.ButtonClick(button);
		switch (button.name)
		{
			case "CloseButton":
				MHEventSystem.TriggerEvent(MHEvent.Name.PROGRESS_DEMO, this);
				this.ClosePanel();
				break;
		}
		return processed;
	}
}




public class EventLogDemo3 : Panel
{
	public EventLogDemo3() : base() {
	}

	protected override bool ButtonClick(Selectable button)
	{
		bool processed = base.ButtonClick(button);
		switch (button.name)
		{
			case "CloseButton":
				MHEventSystem.TriggerEvent(MHEvent.Name.PROGRESS_DEMO, this);
				this.ClosePanel();
				break;
		}
		return processed;
	}
}
