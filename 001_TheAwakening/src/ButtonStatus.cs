/*
 * Holds a button's latest and previous press times as floats.
 */
using UnityEngine;

public struct ButtonStatus
{
	public float buttonDownTime;
	public float prevButtonDownTime;
}
