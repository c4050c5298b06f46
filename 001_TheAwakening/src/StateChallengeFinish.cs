/*
 * Challenge state whose entry only runs the base class entry.
 */
using UnityEngine;

public class StateChallengeFinish : ChallengeStateBase 
{
	public override void EnterStart()
	{
		base.EnterStart();
	}
}
