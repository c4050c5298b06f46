/*
 * Makes the game's DataManager singleton: GetInstance replaces a missing or base-type instance
 * with a TADataManager and loads resources, and Reload reloads an existing one in place.
 * LoadResources runs the base loading and then initializes the game's tables in a fixed sequence.
 * Two static helpers walk IWithParent chains toward the root.
 */
using UnityEngine;
using HoneyFramework;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TheAwakening
{
public class TADataManager : DataManager
{
	protected TADataManager() : base()
	{
	}
	
	public new static TADataManager GetInstance()
	{
		// A base DataManager created earlier is discarded here and replaced by this type.
		if (DataManager.instance == null || !(DataManager.instance is TADataManager))
		{
			DataManager.instance = new TADataManager();
			(DataManager.instance as TADataManager).LoadResources();
		}
		return (DataManager.instance as TADataManager);
	}
	
	public new static void Reload()
	{
		if (isInitialized || instance != null)
		{
			GetInstance().LoadResources();
		}
		else {
			GetInstance();
		}
	}
	
	protected override void LoadResources()
	{
		base.LoadResources();
		
		MHColors.Initialize();
		MHSettings.Initialize();
		Tag.Initialize();
		Recipe.Initialize();
		Item.InitializeItems();
		Race.Initialize();
		SubRace.Initialize();
		ItemCargo.Initialize();
		Group.Initialize();
		Challenge.Initialize();
		SpawnSettlement.Initialize();
		God.Initialize();
		Localization.Initialize();
		GliphExtraHelp.Initialize();
		
		ProduceStats();
	}
	   
	public static void ProduceStats()
	{
	}
	
	/// <summary>
	/// Returns false if source appears in the chain from parent upward. For example, if A's parent
	/// is B, ValidParent(B, A) recurses to ValidParent(B, B) and returns false, because giving B
	/// the parent A would form a loop.
	/// </summary>
	public static bool ValidParent(IWithParent source, IWithParent parent)
	{
		if (source == null || source == parent)
		{
			return false;
		}
		else {
			if (parent != null)
			{
				return ValidParent(source, parent.GetParent());
			}
		}
		return true;
	}
	
	/// <summary>
	/// Recurses to the root first, so the chain C→B→A gives [A, B, C].
	/// </summary>
	public static List<string> GetTagHierarchyNames(IWithParent source)
	{
		if (source != null)
		{
			List<string> list = GetTagHierarchyNames(source.GetParent());
			list.Add(source.GetName());
			return list;
		}
		else {
			return new List<string>();
		}
	}
}
}
