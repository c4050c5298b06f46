using UnityEngine;
using System.Collections.Generic;
using GoogleFu;
using HoneyFramework;

public delegate void DialoguerCallback();

/// <summary>
/// Same fields as PhaseData, so values copy across field by field.
/// </summary>
public struct PhaseDataInfo
{
	public int id;
	public string text;
	public List<string> answers;
}

public struct PhaseData
{
	public int id;
	public string text;
	public List<string> answers;
}

public enum PhaseState {Inactive, Start, Action, Complete}

public enum DialoguerTextPhaseType
{
	Text,
	BranchedText
}
