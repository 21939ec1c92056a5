/*
 * Pairs a 2D point with a direction, both stored as Vector2 fields.
 */
using UnityEngine;

namespace Pathfinding.RVO
{
	public struct Line
	{
		public Vector2 point;

		public Vector2 dir;
	}
}
