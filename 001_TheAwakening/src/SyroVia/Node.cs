/*
 * Graph vertex at an integer grid position, with integer costs to neighbouring nodes.
 */
using UnityEngine;
using System.Collections.Generic;
using HoneyFramework;

namespace SyroVia
{
	public class Node
	{
		public Vector3i position;
		public Dictionary<Node,int> goingToCost = new Dictionary<Node,int>();
		
		public Node(Vector3i pos)
		{
			position = pos;
		}
	}
}
