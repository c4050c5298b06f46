/*
 * Bare data holder: a Vectrosity line plus from/to IDs and an index.
 */
using UnityEngine;
using Vectrosity;


class VectorLineData 
{
	public VectorLine vl;
	public int fromID, toID;
	public int outIndex;
}
