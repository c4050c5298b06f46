/*
 * Handles settlements, which are map groups drawn by a building actor whose child objects are
 * scattered decorations. A new settlement joins one of two static lists: staticSettlements for the
 * Static owner, settlements for every other owner. DestroyObject removes it again, and Clear tears
 * down both lists. When a static and a non-static settlement share a hex, the static one's
 * decorations that overlap the other's are destroyed, whichever of the two is built first. The
 * class also picks the marker panel by encounter mode, counts buildings plus queued construction
 * against MAX_BUILDING_COUNT, and writes its model type and spawned group count after the base
 * data.
 */
using UnityEngine;
using UnityEngine.UI;
using HoneyFramework;
using System.Collections.Generic;

namespace TheAwakening
{
	using ProtoBuf;
	
	[ProtoContract]
	public class Settlement : GroupBase
	{
		[ProtoMember(1)]
		public string modelType;

		[ProtoMember(2)]
		public int spawnedGroups;

		public BuildingActor actor;
		
		public Settlement(){}

		public static List<Settlement> settlements = new List<Settlement>();
		public static List<Settlement> staticSettlements = new List<Settlement>();
		public static int MAX_BUILDING_COUNT = 10;

		/// <summary>
		/// Creates a settlement.
		/// </summary>
		public static Settlement CreateSettlement(Vector3i position, string model, string name)
		{
			return CreateSettlement(position, model, name, GroupOwner.AI);
		}
		public static Settlement CreateSettlement(Vector3i position, string model, string name, GroupOwner owner)
		{
			Settlement s = new Settlement();
			s.ProduceID();
			s.startingPosition = position;
			s.modelType = model;
			s.name = name;
			s.Owner = owner;
			s.BuildAnActor();

			return s;
		}

		public void BuildAnActor()
		{
			actor = BuildingActor.CreateBuilding("MapObjects/" + modelType);
			actor.SetHexPosition(startingPosition);
			actor.transform.localRotation = Quaternion.Euler(new Vector3(0, Random.Range(0f, 360f), 0));
			List<Settlement> clearables = null;
			bool withCross = true;

			if (Owner != GroupOwner.Static)
			{
				// Static settlements already on this hex. Further down, they drop their
				// decorations that overlap this one.
				clearables = staticSettlements.FindAll(o => { return o.GetPosition() == startingPosition; });
			}
			else
			{
				//cross actors
				withCross = SettingsScreen.GetInt(SettingsScreen.SettingsInt.MapQuality) > 0;
			}


			Vector3 worldPosition = HoneyFramework.World.instance.transform.position;
			// Taken before the loop. Destroy is deferred to the end of the frame, so the count and
			// the enumeration are not affected by the removals.
			int child = actor.transform.childCount;

			int i = 0;
			foreach (Transform t in actor.transform)
			{
				Vector3 pos = t.position - worldPosition;

				float at = HoneyFramework.World.GetWorldHeightAt(pos);
				// A child is removed when thinning applies, or when the actor has more than four
				// children and the ground height under the child is below -0.033. Every other
				// child is moved onto the sampled height.
				if ((!withCross && i % 3 != 0) || (child > 4 && at < -0.033f))
				{
					GameObject.Destroy(t.gameObject);
				}
				else
				{
					pos.y = at;
					t.position = pos;
				}

				i++;
			}
			
			if (clearables != null)
			{
				foreach (var k in clearables)
				{
					k.ClearCrossActors(this);
				}
			}

			if (Owner == GroupOwner.Static)
			{
				staticSettlements.Add(this);
				// Only the first non-static settlement found on this hex is checked.
				Settlement dynamic = settlements.Find(o => { return o.GetPosition() == startingPosition; });
				if (dynamic != null)
				{
					ClearCrossActors(dynamic);
				}
			}
			else
			{
				settlements.Add(this);
				ownedGroupsDirty = true;
				
				Hex hx = World.GetInstance().GetHexAt(startingPosition);
				if (hx != null)
				{
					// Visibility starts out matching the hex: shown unless the hex is NotVisible.
					SetVisibility(hx.GetVisibility() != Hex.Visibility.NotVisible, false);
				}
			}
		}

		public override Vector3i GetPosition()
		{
			return startingPosition;
		}

		public override Actor GetMainActor()
		{
			return actor;
		}

		public override void DestroyObject()
		{
			base.DestroyObject();
			actor.DestroyObject();

			ownedGroupsDirty = true;
			
			if (Owner == GroupOwner.AI)
			{
				// An AI settlement with no specific event (null, empty, "---", the default
				// challenge or a name with its prefix) that spawned fewer than four groups adds a
				// random 0 to 1 to the player's progressDelayWorld when it is destroyed.
				if (linkedEvent == null || linkedEvent.Length == 0 || linkedEvent == "---" || linkedEvent == AdventureManager.DEFAULT_CHALLENGE || linkedEvent.StartsWith(AdventureManager.DEFAULT_CHALLENGE_PREFIX))
				{
					if (spawnedGroups < 4)
						Player.GetInstance().progressDelayWorld += Random.Range(0, 1f);
				}
			}
				
			// Expeditions that spawned here lose their spawnOrigin link, so they no longer point
			// at a destroyed settlement.
			foreach (Expedition e in Expedition.expeditions)
				if (e.spawnOrigin.Get() == this)
					e.spawnOrigin = default(RefWrapper<Settlement>);

			// The loop runs from the end so it stays valid even if closing a panel removes it from
			// specialMarkers.
			for (int i = specialMarkers.Count - 1; i >= 0; i--)
			{
				Panel p = specialMarkers[i];
				p.ClosePanel();
			}

			if (Owner == GroupOwner.Static)
				staticSettlements.Remove(this);
			else
				settlements.Remove(this);

			Hex hex = World.GetInstance().GetHexAt(GetPosition());
			if (hex != null)
				hex.UpdateMarkerHere();

			if (Gameplay.SelectedExpedition == this)
				Gameplay.SelectedExpedition = null;
				
		}


		public override void AttachPanel(Panel p)
		{
			base.AttachPanel(p);
			
			p.SetAttachement(this, false);
			if (p.gameObject.GetComponentInChildren<MarkerButton>() == null)
			{
				Button button = p.gameObject.GetComponentInChildren<Button>();
				if (button != null)
				{
					MarkerButton markerButton = button.gameObject.AddComponent<MarkerButton>();
					markerButton.gb = this;
				}
			}
			
			SetVisibilityForMarkerPanels(isVisible);
		}

		public override void RefreshMarker()
		{
			// A settlement owned by MAX gets no marker.
			if (Owner == GroupOwner.MAX)
				return;

			base.RefreshMarker();

			CloseAttachedPanelsStarting("Marker");

			Panel p = null;
			switch (GetEncounterMode())
			{
			case EncounterMode.Treasure:
				// The key "Village" plus ID gives each settlement its own marker panel.
				p = GUIManager.GetPanelForAttachement(GUIManager.Panels.Marker_Treasure, "Village" + ID, GUIManager.UILayer.LayerMarkers);
				break;

			case EncounterMode.Quest:
				p = GUIManager.GetPanelForAttachement(GUIManager.Panels.Marker_EnemySpawnEvent, "Village" + ID, GUIManager.UILayer.LayerMarkers);

				// A quest marker takes its label from the translated adventure log tag of the
				// linked adventure, when both the adventure and the tag exist.
				DialoguerEditor.AdventureObject ao = AdventureManager.FindAdventure(0, linkedEvent);
				Marker m = p as Marker;
				if (ao != null && m != null)
				{
					Tag t = Tag.Get(ao.adventureLogID);
					if (t != null)
						m.SetCustomName(t.name.Translate());
				}
				break;

			case EncounterMode.Enemy:
				p = GUIManager.GetPanelForAttachement(GUIManager.Panels.Marker_EnemySpawn, "Village" + ID, GUIManager.UILayer.LayerMarkers);
				break;

			case EncounterMode.Player:
				p = GUIManager.GetPanelForAttachement(GUIManager.Panels.Marker_Village, "Village" + ID, GUIManager.UILayer.LayerMarkers);
				break;
			}

			if (p != null)
			{
				AttachPanel(p);
				
				// As the first sibling, the marker is drawn behind the other panels in the markers
				// layer.
				p.gameObject.transform.SetAsFirstSibling();
			}
		}

		public void ClearCrossActors(Settlement s)
		{
			// Acts only on two different settlements on the same hex that both have actors.
			if (this.actor == null || s.actor == null || s == this || s.startingPosition != startingPosition)
				return;

			foreach (Transform t1 in actor.transform)
			{
				foreach (Transform t2 in s.actor.transform)
				{
					Vector3 d = t1.position - t2.position;
					// A squared distance below 0.08 means the children are about 0.28 units apart
					// or closer. Only this settlement's child is removed.
					if (d.sqrMagnitude < 0.08f)
					{
						GameObject.Destroy(t1.gameObject);
					}
				}
			}
		}

		public override void SetVisibility(bool value, bool forceActors)
		{
			base.SetVisibility(value, forceActors);
			
			isVisible = value;
			SetVisibilityForMarkerPanels(value);
		}

		public static void Clear()
		{
			// The loop runs backwards because DestroyObject removes each settlement from the list
			// it is in.
			for (int i = settlements.Count; i-- > 0 ;)
			{
				settlements[i].ClearOut();					
				settlements[i].DestroyObject();
			}

			for (int i = staticSettlements.Count; i-- > 0 ;)
			{
				staticSettlements[i].ClearOut();					
				staticSettlements[i].DestroyObject();

			}
		}

		public int BuildingCount()
		{
			Tag constructionTag = (Tag)GoogleFu.Tags.rowIds.TAG_BUILDING;
			// Queued tasks whose recipe carries the building tag count with their repeatCount. For
			// example, 3 existing buildings plus one task repeated 2 times gives 5.
			List<TaskInstance> lTasks = groupTasks.FindAll(o => { return o.recipe.Get() != null && o.recipe.Get().itemAtributes.FindIndex(k => {return  k.tag == constructionTag; }) > -1; });
			int queued = 0;
			lTasks.ForEach(o => { queued += o.repeatCount; });	

			return CountEntityBase.CountAllInstances(GetBuildings()) + queued;
		}

		public bool CanBuildBuildings(int count)
		{
			// With the limit 10 and a current count of 5, building 5 more is allowed but 6 is not.
			return BuildingCount() + count <= MAX_BUILDING_COUNT;
		}

			

		/// <summary>
		/// The write order must match Deserialize: base data first, then modelType, then
		/// spawnedGroups.
		/// </summary>
		public override void Serialize(System.IO.BinaryWriter stream)
		{
			base.Serialize(stream);
			MHSerializer.Serialize(stream, modelType);
			MHSerializer.Serialize(stream, spawnedGroups);
		}

		public override void Deserialize(System.IO.BinaryReader stream)
		{
			base.Deserialize(stream);
			MHSerializer.Deserialize(stream, out modelType);
			MHSerializer.Deserialize(stream, out spawnedGroups);
		}
	}
}
