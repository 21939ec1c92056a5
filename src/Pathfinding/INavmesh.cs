/*
 * Navmesh contract with one member: GetNodes passes nodes to the given Action callback.
 */
using System;

namespace Pathfinding
{
	public interface INavmesh
	{
		void GetNodes (Action<GraphNode> del);
	}
}
