/*
 * Four optimization modes, numbered 0 to 3 in declaration order.
 */
namespace Pathfinding
{
	public enum HeuristicOptimizationMode
	{

		None,

		Random,

		RandomSpreadOut,

		Custom
	}
}
