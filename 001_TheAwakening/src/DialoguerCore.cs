/*
 * Declares shared dialogue types: a parameterless callback, per-phase text and answers, phase
 * lifecycle states and text phase kinds.
 */
using UnityEngine;
using System.Collections.Generic;
using GoogleFu;
using HoneyFramework;

public delegate void DialoguerCallback();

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
