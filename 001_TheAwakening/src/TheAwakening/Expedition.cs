/*
 * Manages map expeditions, which are groups drawn as a small 3D formation of character models or a
 * camp model on the hex map, plus a UI marker panel. Every expedition made by CreateExpedition is
 * registered in the static expeditions list and stays there until DestroyObject removes it.
 * PrepareFormation rebuilds the formation whenever the camping state changes or the actor is
 * rebuilt, then sets visibility, which in turn refreshes the marker. Position lives in the
 * formation once one exists and in startingPosition before that.
 */
using UnityEngine;
using System.Collections.Generic;
using GoogleFu;
using ProtoBuf;
using System.IO;
using HoneyFramework;
using UnityEngine.UI;

namespace TheAwakening
{
	[ProtoContract]
	public class Expedition : GroupBase
	{

		#region data
		/// <summary>
		/// Registry of all live expeditions; CreateExpedition adds to it and DestroyObject removes
		/// from it.
		/// </summary>
		public static List<Expedition> expeditions = new List<Expedition>();

		[ProtoMember(1)] public RefWrapper<Settlement> spawnOrigin = default(RefWrapper<Settlement>);

		/// <summary>
		/// The getter reports the live position while the setter only stores into
		/// backupCurentPosition, so a loaded value lands in that field and does not move the
		/// expedition.
		/// </summary>
		[ProtoMember(2)] public Vector3i BackupCurentPosition{
			get{return GetPosition();}
			set{backupCurentPosition = value;}
		}

		[ProtoMember(3)] public bool isCamping;
		
		Actor mainActor;
		public Vector3i backupCurentPosition;

		Formation formation;

		public Formation LocalFormation{
			get{return formation;}
			set{formation = value;}
		}

		public bool IsCamping{
			get{
				return isCamping;
			}
			set{
				// The formation is rebuilt only on an actual change, so assigning the same value
				// does not reshuffle the models or reroll the facing direction.
				if(isCamping != value){
					isCamping = value;
					PrepareFormation();
				}
			}
		}

		public static Expedition CreateExpedition(Vector3i position, string name){
			return CreateExpedition(position,name, GroupOwner.Player);
		}

		public static Expedition CreateExpedition(Vector3i position, string name, GroupOwner owner){
			Expedition e = new Expedition();
			e.ProduceID(false);
			e.startingPosition = position;
			e.name = name;
			e.Owner = owner;
			e.newFuelConsumptionMode = SettingsScreen.GetBool(SettingsScreen.SettingsBool.AllowUsingNewConsumables);
			e.newFoodConsumptionMode = SettingsScreen.GetBool(SettingsScreen.SettingsBool.AllowUsingNewConsumables);
			Debug.Log("CreateExpedition " + position + " : " + name);
			expeditions.Add(e);
			
			// Marks the cached owned-groups data stale because a new group was registered.
			ownedGroupsDirty = true;

			return e;

		}

		public void PrepareFormation()
		{
			// Clears the cached actor because the old formation's actors are about to be
			// destroyed; GetMainActor re-reads it from the new formation.
			mainActor = null;
			List<CountEntityBase> chars = GetCharacters();
			if(LocalFormation != null)
			{
				LocalFormation.DestroyObject();
			}

			// GetPosition still reads the old (destroyed) formation here, so the new formation
			// keeps the previous position; on the first call it uses startingPosition.
			LocalFormation = Formation.CreateFormation(name, GetPosition());
			
			// With no characters the empty formation is kept and visibility is not updated.
			if (chars.Count == 0){
				return;
			}

			CountEntityBase.Sort(chars);

			if(isCamping){
				LocalFormation.direction = Random.Range(-1f,1f) * Vector3.forward + Random.Range(-1f,1f) * Vector3.right;
				LocalFormation.direction.Normalize();
				// A camping expedition shows only the camp model at scale 1 instead of its
				// characters.
				LocalFormation.AddCharacter("MapObjects/Camp",1);
				LocalFormation.InitializeModelPositions();
				LocalFormation.UpdateModelsVisibility();

			}
			else if(SettingsScreen.GetInt(SettingsScreen.SettingsInt.MapQuality) == 0)
			{
				LocalFormation.direction = Random.Range(-1f,1f) * Vector3.forward + Random.Range(-1f,1f) * Vector3.right;
				LocalFormation.direction.Normalize();

				// Low map quality shows only the first character after sorting, at scale 0.5;
				// otherwise up to three are shown at 0.4.
				for (int i = 0; i < 1; i++)
				{
					if(chars.Count <= i){
						break;
					}

					CountEntityBase c = chars[i];

					LocalFormation.AddCharacter("Characters/" + c.entity.graphic, 0.5f);
				}
				LocalFormation.InitializeModelPositions();
				LocalFormation.UpdateModelsVisibility();

			}
			else
			{
				LocalFormation.direction = Random.Range(-1f,1f) * Vector3.forward + Random.Range(-1f,1f) * Vector3.right;
				LocalFormation.direction.Normalize();

				for (int i = 0; i < 3; i++)
				{
					if(chars.Count <= i){
						break;
					}

					CountEntityBase c = chars[i];

					LocalFormation.AddCharacter("Characters/" + c.entity.graphic, 0.4f);
				}
				LocalFormation.InitializeModelPositions();
				LocalFormation.UpdateModelsVisibility();
			}

			Hex hex = World.GetInstance().GetHexAt(GetPosition());
			if(hex == null){
				Debug.Log("expedition at " + GetPosition());
				// Recomputes z so that x + y + z = 0, as cube hex coordinates require; for example
				// x = 2, y = -5 gives z = 3. The hex is then looked up again.
				startingPosition.z = - startingPosition.x - startingPosition.y;
				if(LocalFormation != null){
					LocalFormation.position = startingPosition;
				}
				hex = World.GetInstance().GetHexAt(GetPosition());
			}

			// Only a highlighted hex makes a non-player expedition visible; SetVisibility still
			// forces player-owned and quest expeditions visible.
			if(hex.GetVisibility() == Hex.Visibility.HIGHLIGHTED){
				SetVisibility(true,true);
			}else{
				SetVisibility(false,true);
			}
		}

		public override Vector3i GetPosition(){
			if(LocalFormation == null){
				return startingPosition;
			}
			return LocalFormation.position;
		}

		public override Actor GetMainActor()
		{
			// The first character actor of the formation is cached as the main actor until
			// PrepareFormation or DestroyObject clears it.
			if (mainActor != null)
			{
				return mainActor;
			}
			else if(LocalFormation != null && LocalFormation.GetCharacterActors() != null && LocalFormation.GetCharacterActors().Count > 0)
			{
				mainActor = LocalFormation.GetCharacterActors()[0];
				return mainActor;
			}
			return null;
		}
		
		public override void DestroyObject(){
			base.DestroyObject();

			// Position is captured before the formation is dropped, because afterwards GetPosition
			// would fall back to startingPosition.
			Vector3i pos = GetPosition();

			if(LocalFormation != null){
				LocalFormation.DestroyObject();
			}

			mainActor = null;
			LocalFormation = null;

			ownedGroupsDirty = true;

			// Walks backwards, which stays valid if closing a panel removes it from
			// specialMarkers.
			for (int i = specialMarkers.Count - 1; i >= 0; i--)
			{
				Panel p = specialMarkers[i];
				p.ClosePanel();
			}

			expeditions.Remove(this);
			Hex hex = World.GetInstance().GetHexAt(pos);
			if(hex != null){
				hex.UpdateMarkerHere();
			}

			if(Gameplay.SelectedExpedition == this){
				Gameplay.SelectedExpedition = null;
			}
		}


		public override void AttachPanel(Panel p)
		{
			base.AttachPanel(p);
			p.SetAttachement(this,true);
			// Adds a MarkerButton to the panel's first Button only when none exists, so repeated
			// attaches do not stack components.
			if (p.gameObject.GetComponentInChildren<MarkerButton>() == null)
			{
				Button btn = p.gameObject.GetComponentInChildren<Button>();
				if (btn != null)
				{
					MarkerButton mb = btn.gameObject.AddComponent<MarkerButton>();
					mb.gb = this;
				}
			}
		}

		public override void RebuildActor(){
			base.RebuildActor();
			PrepareFormation();
		}

		#endregion

		public override void RefreshMarker(){
			if(Owner == GroupOwner.MAX){
				return;
			}
			base.RefreshMarker();

			// Existing marker panels are closed first so that switching encounter mode replaces
			// the marker rather than adding a second one.
			CloseAttachedPanelsStarting("Marker");

			if(!isVisible){
				return;
			}

			Panel panel = null;

			//Quest has to be checked BEFORE Enemy, because at times it stack a new enemy on this already battled Expedidion
			//we want to show the modify marker for Quest
			switch(GetEncounterMode())
			{
				case EncounterMode.Treasure:
					panel = GUIManager.GetPanelForAttachement(GUIManager.Panels.Marker_Treasure,"Expedition" + ID);
					break;
				case EncounterMode.Quest:
					panel = GUIManager.GetPanelForAttachement(GUIManager.Panels.Marker_Event,"Expedition" + ID);
					break;
				case EncounterMode.Enemy:
					panel = GUIManager.GetPanelForAttachement(GUIManager.Panels.Marker_Enemy,"Expedition" + ID);
					break;
				case EncounterMode.Player:
					if(isCamping){
						panel = GUIManager.GetPanelForAttachement(GUIManager.Panels.Marker_Camp,"Expedition" + ID);
					}
					else
					{
						panel = GUIManager.GetPanelForAttachement(GUIManager.Panels.Marker_Expedition,"Expedition" + ID);
					}
					break;
			}

			if(panel != null){
				AttachPanel(panel);
				// Moves the panel to the last sibling index so Unity UI draws it above the other
				// markers under the same parent; a parent holding only this panel gives index 0.
				int childCount = panel.gameObject.transform.parent.childCount-1;
				if(childCount > -1)
				{
					panel.gameObject.transform.SetSiblingIndex(childCount);
				}
			}
		}

		public override void SetVisibility(bool value, bool forceActors){
			
			bool oldVisibility = isVisible;

			// Quest expeditions are always visible, and player-owned ones are visible regardless
			// of value.
			if(GetEncounterMode() == EncounterMode.Quest){
				isVisible = true;
			}else{
				isVisible = value || Owner == GroupOwner.Player;
			}
			
			base.SetVisibility(isVisible, forceActors);
			LocalFormation.isVisible = isVisible;
			LocalFormation.UpdateModelsVisibility();
			
			// The marker is rebuilt only when forced or when visibility actually flipped.
			if(forceActors || oldVisibility != isVisible){
				SetMarker();
			}

			SetVisibilityForMarkerPanels(isVisible);
		}


		public static string GetFreePlayerExpeditionName()
		{
			// Returns the smallest unused number from 1 up; with numbers 1 and 2 taken it returns
			// the name ending in 3.
			int count = 1;
			string nameBase = Localization.Translate("UI_EXPEDITION") + " ";
			while (expeditions.Find(o => o.name == (nameBase + count)) != null)
			{
				count++;
			}
			return nameBase + count;
		}

		public static void Clear()
		{
			// Iterates backwards because DestroyObject removes each entry from expeditions.
			for (int i = expeditions.Count-1; i >= 0; i--)
			{
				expeditions[i].ClearOut();
				expeditions[i].DestroyObject();
			}
		}


		#region Serialization
		
		/// <summary>
		/// Field order must match Deserialize exactly.
		/// </summary>
		public override void Serialize(BinaryWriter stream){
			base.Serialize(stream);
			MHSerializer.Serialize(stream,spawnOrigin);
			MHSerializer.Serialize(stream,BackupCurentPosition);
			MHSerializer.Serialize(stream, isCamping);
		}
		
		public override void Deserialize(BinaryReader stream){
			base.Deserialize(stream);
			MHSerializer.Deserialize(stream,out spawnOrigin);
			// Read into a local because a property cannot be passed as an out argument.
			Vector3i tempPos;
			MHSerializer.Deserialize(stream,out tempPos);
			MHSerializer.Deserialize(stream, out isCamping);
			BackupCurentPosition = tempPos;
		}


		#endregion
	}
}
