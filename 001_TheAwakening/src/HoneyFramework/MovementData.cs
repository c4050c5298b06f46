/*
 * Assembly-internal pairing of a list of path points with a laziness value.
 */
using UnityEngine;
using System.Collections.Generic;

namespace HoneyFramework
{
	internal struct MovementData
	{
		public List<Vector3> path;
		public float laziness;
	}
}
