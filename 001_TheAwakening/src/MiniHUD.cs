/*
 * A small context panel placed at a group's map position that shows the actions open to that group
 * and runs them. Start caches each child object named after a GameObjectsEnum value, and
 * UpdateMiniHUD toggles buttons and texts depending on whether the group is an expedition or a
 * settlement. ButtonClick dispatches by button name, acting on Gameplay.SelectedExpedition, and
 * the arrows cycle the selection through the player's groups. LateUpdate closes the panel one
 * frame after a mouse press-and-release, or when the HUD reports another MiniHUD as current.
 */
using HoneyFramework;
using System.Collections;
using System.Collections.Generic;
using TheAwakening;
using UnityEngine;
using UnityEngine.UI;

public class MiniHUD : Panel {
	/// <summary>
	/// Empty until Start runs, so UpdateMiniHUD must not index it before then; SetAttachement
	/// checks Count for this reason.
	/// </summary>
	private Dictionary<GameObjectsEnum, GameObject> gObjects = new Dictionary<GameObjectsEnum, GameObject>();

	/// <summary>
	/// Every name except MAX must match a child GameObject; MAX only bounds the loop in Start.
	/// </summary>
	enum GameObjectsEnum {
		ButtonEquip,
		ButtonCamp,
		ButtonBreakCamp,
		ButtonInventory,
		ButtonJoin,
		ButtonOverview,
		ButtonEnterEvent,
		ButtonMove,
		ButtonSplitExpedition,
		ButtonNewExpedition,
		Image,
		MP,
		Name,
		LeftArrow,
		RightArrow,
		MAX
	}

	/// <summary>
	/// All player-owned groups, refreshed on each UpdateMiniHUD and used for arrow cycling and join
	/// targets.
	/// </summary>
	List<GroupBase> groupsAvailiable;
	Vector3i position;
	/// <summary>
	/// Set once a mouse button goes down while the panel is open; a later release then starts the
	/// close check.
	/// </summary>
	bool mouseDownAfterPanelOpen;
	/// <summary>
	/// Keeps more than one ClosingCheck from running; it is also set when the panel is superseded.
	/// </summary>
	bool closingTested;
	/// <summary>
	/// The group this panel describes, set by SetAttachement. It may differ from
	/// Gameplay.SelectedExpedition, which ButtonClick acts on.
	/// </summary>
	GroupBase group;

	public MiniHUD() {
	}

	public override void Start() {
		base.Start();
		for (int i = 0; i < ((int)(GameObjectsEnum.MAX)); ++i) {
			GameObjectsEnum j = (GameObjectsEnum)i;
			gObjects[j] = GameObjectUtils.FindByName(gameObject, j.ToString());
		}
		blocksMapInput = false;
		UpdateMiniHUD();
	}

	public override void SetAttachement(GroupBase owner, bool useUpdate = true) {
		if (owner == null) {
			Debug.LogError("MiniHUD trying to attach to null!");
		}
		base.SetAttachement(owner.GetPosition());
		group = owner;
		// Before Start, gObjects is empty, and Start performs the refresh itself.
		if (gObjects.Count > 0) {
			UpdateMiniHUD();
		}
	}

	private void UpdateMiniHUD() {
		if (group == null) return;
		bool playerTurn = group != null && group.Owner == GroupBase.GroupOwner.Player;
		GroupBase destination = null;
		if (playerTurn) {
			// The destination is a settlement on the same tile with any owner but Noone, or else a
			// camping expedition there, which can be the group itself. It is looked up only for
			// player-owned groups.
			destination = Settlement.settlements.Find(o => o.GetPosition() == group.GetPosition() && o.Owner != GroupBase.GroupOwner.Noone);
			if (destination == null) {
				destination = Expedition.expeditions.Find(o => o.IsCamping && o.GetPosition() == group.GetPosition());
			}
		}
		groupsAvailiable = GroupBase.GetGroups(GroupBase.GroupOwner.Player);
		bool canMove = playerTurn && group.GetMP() > 0;
		if (group is Expedition) {
			Expedition e = group as Expedition;
			bool isNotvillage = !e.isCamping;
			gObjects[GameObjectsEnum.ButtonMove].SetActive(isNotvillage);
			if(isNotvillage) {
				gObjects[GameObjectsEnum.ButtonMove].GetComponent<Button>().interactable = canMove;
			}
			gObjects[GameObjectsEnum.ButtonInventory].SetActive(true);
			gObjects[GameObjectsEnum.ButtonEquip].SetActive(true);
			// The variable is reused here: it now means an AI-owned group shares the tile, which
			// shows the enter-event button.
			isNotvillage = destination != null && destination.Owner == GroupBase.GroupOwner.AI;
			gObjects[GameObjectsEnum.ButtonEnterEvent].SetActive(isNotvillage);
			if (isNotvillage) {
				gObjects[GameObjectsEnum.ButtonEnterEvent].GetComponent<Button>().interactable = isNotvillage;
			}
			gObjects[GameObjectsEnum.ButtonSplitExpedition].SetActive(true);
			// Join appears only when a different player-owned settlement or camp shares the tile.
			gObjects[GameObjectsEnum.ButtonJoin].SetActive(destination != null && destination != e && destination.Owner == GroupBase.GroupOwner.Player);
			// Camp is offered only when no destination shares the tile and the expedition is not
			// already camping; it is clickable only with MP left.
			isNotvillage = destination == null && !e.isCamping;
			gObjects[GameObjectsEnum.ButtonCamp].SetActive(isNotvillage);
			if (isNotvillage) {
				gObjects[GameObjectsEnum.ButtonCamp].GetComponent<Button>().interactable = e.GetMP() > 0;
			}
			gObjects[GameObjectsEnum.ButtonOverview].SetActive(e.isCamping);
			gObjects[GameObjectsEnum.ButtonBreakCamp].SetActive(e.isCamping);
			gObjects[GameObjectsEnum.ButtonNewExpedition].SetActive(false);
			gObjects[GameObjectsEnum.MP].SetActive(true);
			gObjects[GameObjectsEnum.MP].GetComponent<Text>().text = group.GetMP() + "/" + group.GetMaxMP();
			gObjects[GameObjectsEnum.Image].SetActive(true);
			gObjects[GameObjectsEnum.Name].GetComponent<Text>().text = e.name;
		} else if (group is Settlement) {
			Settlement s = group as Settlement;
			gObjects[GameObjectsEnum.ButtonMove].SetActive(false);
			gObjects[GameObjectsEnum.ButtonEnterEvent].SetActive(false);
			gObjects[GameObjectsEnum.ButtonSplitExpedition].SetActive(false);
			gObjects[GameObjectsEnum.ButtonJoin].SetActive(false);
			gObjects[GameObjectsEnum.ButtonCamp].SetActive(false);
			gObjects[GameObjectsEnum.ButtonBreakCamp].SetActive(false);
			gObjects[GameObjectsEnum.ButtonInventory].SetActive(true);
			gObjects[GameObjectsEnum.ButtonEquip].SetActive(true);
			gObjects[GameObjectsEnum.ButtonOverview].SetActive(true);
			gObjects[GameObjectsEnum.ButtonNewExpedition].SetActive(true);
			gObjects[GameObjectsEnum.MP].SetActive(false);
			gObjects[GameObjectsEnum.Image].SetActive(false);
			gObjects[GameObjectsEnum.Name].GetComponent<Text>().text = s.name;
		}
		// The arrows are disabled when the player has one group or none.
		bool mayUseArrows = groupsAvailiable.Count > 1;
		gObjects[GameObjectsEnum.LeftArrow].GetComponent<Button>().interactable = mayUseArrows;
		gObjects[GameObjectsEnum.RightArrow].GetComponent<Button>().interactable = mayUseArrows;
	}

	private void NextGroup() {
		// Wraps past the end: with three groups, index 2 goes to 0. A group missing from the list
		// leaves the selection unchanged.
		int id = groupsAvailiable.IndexOf(group);
		if (id > -1) {
			++id;
			if (groupsAvailiable.Count <= id) {
				id = 0;
			}
			Gameplay.SelectedExpedition = groupsAvailiable[id];
			HUD.SelectedGroup();
			CameraControler.GetInstance().CenterAt(groupsAvailiable[id].GetPosition());
		}
	}

	private void PreviousGroup() {
		// Wraps before the start: index 0 goes to the last group.
		int id = groupsAvailiable.IndexOf(group);
		if (id > -1) {
			--id;
			if (id < 0) {
				id = groupsAvailiable.Count - 1;
			}
			Gameplay.SelectedExpedition = groupsAvailiable[id];
			HUD.SelectedGroup();
			CameraControler.GetInstance().CenterAt(groupsAvailiable[id].GetPosition());
		}
	}

	protected override bool ButtonClick(Selectable button) {
		// Clicks are ignored unless the panel is open and gameplay is idle, and, just below,
		// unless the selected group belongs to the player.
		if (Status != PanelStatus.Open || Gameplay.IsGameplayBusy()) {
			return false;
		}
		bool result = base.ButtonClick(button);
		GroupBase gb = Gameplay.SelectedExpedition;
		if (gb == null || gb.Owner != GroupBase.GroupOwner.Player) {
			return false;
		}

		switch (button.name) {
			case "ButtonNewExpedition":
			case "ButtonSplitExpedition":
				
				// Both buttons open the same NewExpedition screen, seeded with the selected group.
				NewExpedition ne = GUIManager.GetPanelThenClass<NewExpedition>(GUIManager.Panels.NewExpedition, GUIManager.UILayer.LayerScreens);
				ne.overviewAfterClose = false;
				ne.AddGroupToManage(gb);
				break;
			case "ButtonMove":
				Gameplay.GetInstance().SetMovementMode(true);
				break;
			case "ButtonEnterEvent":
				// Only an AI-owned settlement on the same tile can be entered; its LinkedEvent is
				// triggered with the selected group.
				GroupBase village = Settlement.settlements.Find(o => o.GetPosition() == gb.GetPosition() && o.Owner == GroupBase.GroupOwner.AI);
				if (village != null && gb != village) {
					AdventureManager.TriggerAdventure(0, village.LinkedEvent, village, gb);
					AdventureManager.GetInstance().ShowEventResolveScreenIfNeeded();
				}
				break;
			case "ButtonEquip":
				Equip e = GUIManager.GetPanelThenClass<Equip>(GUIManager.Panels.Equip, GUIManager.UILayer.LayerScreens);
				// The Equip screen is closed again if it does not accept the group.
				if (!e.AddGroupToManage(gb)) {
					e.ClosePanel();
				}
				break;
			case "ButtonCamp":
				if (gb is Expedition && gb.Owner == GroupBase.GroupOwner.Player && gb.GetMP() > 0) {
					Expedition exp = gb as Expedition;
					Vector3i campPos = exp.GetPosition();
					List<GroupBase> otherGroups = GroupBase.GetGroups(GroupBase.GroupOwner.Player).FindAll(o => o.GetPosition() == campPos && o.Owner != GroupBase.GroupOwner.Noone);
					// Camping is refused when another player group shares the tile and either that
					// group is a settlement or this expedition is already camping.
					GroupBase other = otherGroups.Find(o => o != exp && (o is Settlement || exp.IsCamping));
					if (other != null) {
						Debug.Log("You can't camp in the same spot");
						break;
					}
					// Camping costs 1 MP; the actor is then rebuilt and the expedition overview
					// opens.
					exp.UseMP(1);
					exp.isCamping = true;
					exp.RebuildActor();
					GUIManager.RegisterForPanelUpdate(exp);
					ExpeditionOverview eo = GUIManager.GetPanelThenClass<ExpeditionOverview>(GUIManager.Panels.ExpeditionOverview, GUIManager.UILayer.LayerScreens);
					eo.Set(exp);
					MHEventSystem.TriggerEvent(MHEvent.Name.GAMEPLAY_UPDATE_HUD_HINTS);
				}
				break;
			case "ButtonBreakCamp":
				Expedition ex = gb as Expedition;
				if (ex != null && ex.isCamping) {
					ex.isCamping = false;
					ex.RebuildActor();
					GUIManager.RegisterForPanelUpdate(ex);
					TurnSummary.Show();
				}
				MHEventSystem.TriggerEvent(MHEvent.Name.GAMEPLAY_UPDATE_HUD_HINTS);
				break;
			case "ButtonInventory":
				Inventory inv = GUIManager.GetPanelThenClass<Inventory>(GUIManager.Panels.Inventory, GUIManager.UILayer.LayerScreens);
				if (!inv.StartAt(gb.GetPosition())) {
					inv.ClosePanel();
				}
				break;
			case "ButtonJoin":
				Vector3i pos = gb.GetPosition();
				// A player settlement on the same tile is preferred; otherwise the first camping
				// player expedition there receives the group. After a transfer the selection is
				// cleared.
				List<GroupBase> candidates = groupsAvailiable.FindAll(o => o is Settlement && o.Owner == GroupBase.GroupOwner.Player && o != gb && o.GetPosition() == pos);
				if(candidates.Count > 0) {
					gb.TransferToGroup(candidates[0], true);
					Gameplay.SelectedExpedition = null;
					MHEventSystem.TriggerEvent(MHEvent.Name.GAMEPLAY_UPDATE_HUD_HINTS);
				} else {
					List<GroupBase> expeds = groupsAvailiable.FindAll(o => o is Expedition && o.Owner == GroupBase.GroupOwner.Player && o != gb && (o as Expedition).isCamping && o.GetPosition() == pos);
					if(expeds.Count > 0) {
						gb.TransferToGroup(expeds[0], true);
						Gameplay.SelectedExpedition = null;
						MHEventSystem.TriggerEvent(MHEvent.Name.GAMEPLAY_UPDATE_HUD_HINTS);
					}
				}
				break;
			case "ButtonOverview":
				if(gb.Owner == GroupBase.GroupOwner.Player) {
					if (gb is Settlement) {
						SettlementOverview so = GUIManager.GetPanelThenClass<SettlementOverview>(GUIManager.Panels.SettlementOverview, GUIManager.UILayer.LayerScreens);
						so.SetVillage(gb as Settlement);
					} else if (gb is Expedition) {
						ExpeditionOverview eo = GUIManager.GetPanelThenClass<ExpeditionOverview>(GUIManager.Panels.ExpeditionOverview, GUIManager.UILayer.LayerScreens);
						eo.Set(gb as Expedition);
					}
				}
				break;
			case "LeftArrow":
				PreviousGroup();
				break;
			case "RightArrow":
				NextGroup();
				break;
			default:
				Debug.LogWarning("Missing handler for " + button.name);
				break;
		}
		return result;
	}

	protected override void LateUpdate() {
		HUD hud = GUIManager.GetIfOpen(GUIManager.Panels.HUD) as HUD;

		// Without an open HUD, base.LateUpdate is skipped as well.
		if (hud == null) {
			return;
		}
		base.LateUpdate();
		if (Status == PanelStatus.Open) {
			// Only presses made while the panel is open count toward the close check.
			if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1) || Input.GetMouseButtonDown(2)) {
				mouseDownAfterPanelOpen = true;
			}
		}
		// On the first release after such a press, closing is handed to ClosingCheck.
		if (mouseDownAfterPanelOpen && !closingTested && Status == PanelStatus.Open) {
			if (Input.GetMouseButtonUp(0) || Input.GetMouseButtonUp(1) || Input.GetMouseButtonUp(2)) {
				closingTested = true;
				StartCoroutine(ClosingCheck());
			}
		}
		// When the HUD's current MiniHUD is another instance, this one closes itself.
		if (hud.GetCurentMiniHUD() != this) {
			closingTested = true;
			ClosePanel();
		}
	}

	IEnumerator ClosingCheck() {
		// Waits one frame before closing, then clears closingTested so a later press-and-release
		// can close the panel again.
		yield return null;
		ClosePanel();
		closingTested = false;
	}
	public override void ClosePanel() {
		base.ClosePanel();
	}

	/// <summary>
	/// Returns the group set by SetAttachement, or null before any attach.
	/// </summary>
	public GroupBase GetManagedGroup() {
		return group;
	}
}
