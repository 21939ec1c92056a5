/*
 * Four outcomes; NotCalculated is 0, which is the default value.
 */
namespace Pathfinding
{
	public enum PathCompleteState
	{

		NotCalculated,

		Error,

		Complete,

		Partial
	}
}
