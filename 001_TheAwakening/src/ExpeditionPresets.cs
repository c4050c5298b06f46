/*
 * Panel that saves the group gb as the player's single stored preset, or loads that preset back
 * into gb together with gbSource. Any button press closes it.
 */
using UnityEngine;
using UnityEngine.UI;

using HoneyFramework;
using TheAwakening;
using GoogleFu;
using TtALoader;


public class ExpeditionPresets : Panel
{
	GroupBase gb;
	GroupBase gbSource;
	public ExpeditionPresets() : base() {
	}

	public void SetGroup(GroupBase gb, GroupBase gbSource) {
		this.gb = gb;
		this.gbSource = gbSource;
	}

	protected override bool ButtonClick(Selectable button)
	{
		bool processed = base.ButtonClick(button);

		switch (button.name)
		{
			case "SavePreset":
				if (this.gb != null) {
					Player.GetInstance().groupPreset = VirtualGroup.ProduceRecoverPack(this.gb, true, true, true);
				}
				break;

			case "LoadPreset":
				// All three values must be set, or the click does nothing. gb is transferred to
				// gbSource before LoadRecoverPack receives both groups and the preset.
				if (Player.GetInstance().groupPreset != null && this.gb != null && this.gbSource != null) {
					this.gb.TransferToGroup(gbSource, false);
					VirtualGroup.LoadRecoverPack(this.gb, gbSource, Player.GetInstance().groupPreset);
				}
				break;
		}

		// Every click closes the panel and is reported as handled, whatever the base returned.
		this.ClosePanel();
		processed = true;

		return processed;
	}
}
