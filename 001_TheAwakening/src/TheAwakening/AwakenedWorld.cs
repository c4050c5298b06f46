/*
 * Declares the game's World subclass; it adds no members.
 */
using HoneyFramework;

namespace TheAwakening
{
	public class AwakenedWorld : World
	{
	}

}
