// Stand-in for the pathfinding library's types that the game's type-only files name; no line
// calls a member.
using UnityEngine;

namespace Pathfinding
{
	public class GraphNode
	{
	}

	public class Path
	{
	}

	public struct GraphHitInfo
	{
	}

	public class NavGraph
	{
	}

	public struct Int3
	{
	}

	public struct Progress
	{
	}
}

namespace Pathfinding.Util
{
	public class GraphTransform
	{
	}
}

public class AstarPath : MonoBehaviour
{
}
