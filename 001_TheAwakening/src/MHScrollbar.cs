/*
 * A Scrollbar subclass that adds no members of its own.
 */
using UnityEngine;
using UnityEngine.UI;

class MHScrollbar : Scrollbar {
	
}
