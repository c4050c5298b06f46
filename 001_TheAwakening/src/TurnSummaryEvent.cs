/*
 * Serializable record of one turn-summary entry, bundling its kind, the group involved and any
 * gains, level-ups, positions or untyped payloads it carries.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using TheAwakening;

[Serializable]
public class TurnSummaryEvent
{
	public TurnSummary.Type type;
	public TheAwakening.RefWrapper<GroupBase> group;
	/// <summary>
	/// Starts as an empty list, unlike the other collections, which stay null until assigned.
	/// </summary>
	public List<HoneyFramework.Multitype<TagAdvanced, int, string> > resourcesGained = new List<HoneyFramework.Multitype<TagAdvanced, int, string> >();
	public Dictionary<TheAwakening.Character, TagAdvanced > levelUp;
	public CountEntityBase newCharacter;
	public string icon;
	public List<HoneyFramework.Vector3i> positions;
	public object data;
	public object extraUserInfo;
}
