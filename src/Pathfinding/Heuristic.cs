/*
 * Names four heuristic choices, Manhattan through None, numbered 0 to 3.
 */
namespace Pathfinding
{
	public enum Heuristic
	{

		Manhattan,

		DiagonalManhattan,

		Euclidean,

		None
	}
}
