/*
 * Exposes a graph's GraphTransform through one read-only property.
 */
using Pathfinding.Util;

namespace Pathfinding
{
	public interface ITransformedGraph
	{

		GraphTransform transform { get; }

	}
}
