/*
 * Per-path, per-node contract: whether a node may be traversed, and its uint cost.
 */
namespace Pathfinding {
	public interface ITraversalProvider {
		bool CanTraverse (Path path, GraphNode node);

		uint GetTraversalCost (Path path, GraphNode node);
	}
}
